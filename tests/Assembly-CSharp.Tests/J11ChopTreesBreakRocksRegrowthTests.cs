/*
 * Tests tree chopping, stump regrowth, rock breaking and the visibility helpers. Tree reloads the
 * map on a given day and builds TreeHealth "Oak1" on the trees layer. It has 20 health, 10 stump
 * health, treeXp 5, taneXp 3 and a four-day growth, with its drops and particle hidden and two
 * children under Tane. Axe builds an armed player and selects the axe. Between loads a tree's
 * progress lives only in the "Oak1" and "numOak1" keys, so each regrowth day is checked by
 * building a fresh tree.
 */
using UnityEngine;
using Xunit;

public class J11ChopTreesBreakRocksRegrowthTests : GameTest
{
    static TreeHealth Tree(int day)
    {
        Host.NewScene("Map");
        PlayerPrefs.SetInt("Day", day);
        Make<LevelUp>();
        return MapScene.Make<TreeHealth>("Oak1", tree =>
        {
            tree.gameObject.layer = ArmedPlayer.Trees;
            tree.transform.position = new Vector3(1, 0, 0);
            tree.gameObject.AddComponent<Animator>();
            tree.gameObject.AddComponent<BoxCollider2D>();
            tree.gameObject.AddComponent<AudioSource>();
            tree.MaxHealth = 20;
            tree.MaxTaneHeal = 10;
            tree.treeXp = 5;
            tree.taneXp = 3;
            tree.GrowDays = 4;
            tree.Tane.AddComponent<SpriteRenderer>();
            // Tane's first child is a plain object, and its second child, cut, starts hidden. A
            // later test checks that child 1 shows after a half-grown tree falls.
            new GameObject().transform.SetParent(tree.Tane.transform);
            GameObject cut = new GameObject();
            cut.transform.SetParent(tree.Tane.transform);
            System.Array.ForEach(new[] { tree.itemDropTane, tree.FullDrop, tree.NimDrop, tree.treeParticle, cut }, hidden => hidden.SetActive(false));
        });
    }

    static Player Axe()
    {
        Player player = ArmedPlayer.Make();
        Host.Run(1, 0.1f);
        player.tabarBTN();
        return player;
    }

    [Fact]
    public void ChopTreesBreakRocksRegrowth()
    {
        TreeHealth tree = Tree(10);
        Player player = Axe();
        PlayerHealthStafs vitals = player.GetComponent<PlayerHealthStafs>();
        // The first swing hits without felling, and the second fells the tree, shows the particle
        // and gives treeXp 5.
        ArmedPlayer.Swing(player);
        Assert.True(player.GetComponent<Animator>().GetBool("attack") && tree.GetComponent<Animator>().GetBool("hit"));
        Assert.False(tree.GetComponent<Animator>().GetBool("fall"));
        ArmedPlayer.Swing(player);
        Assert.True(tree.GetComponent<Animator>().GetBool("fall") && tree.treeParticle.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("xp"));
        // DropItems is sent directly. It shows the full drop and saves "QatShode".
        tree.gameObject.SendMessage("DropItems");
        Assert.True(tree.FullDrop.activeSelf);
        Assert.Equal("QatShode", PlayerPrefs.GetString("Oak1"));

        // One swing clears the stump. It shows the stump drop, disables the collider and raises xp
        // from 5 to 8 through taneXp. The stump day, 10, is saved in "numOak1".
        ArmedPlayer.Swing(player);
        Assert.True(tree.itemDropTane.activeSelf && !tree.GetComponent<Collider2D>().enabled);
        Assert.Equal(8, PlayerPrefs.GetInt("xp"));
        Assert.Equal(47, vitals.Curenrgy);
        Assert.Equal("KoleshQate", PlayerPrefs.GetString("Oak1"));
        Assert.Equal(10, PlayerPrefs.GetInt("numOak1"));
        // With no energy left, an attack press does not leave the player attacking.
        vitals.Curenrgy = 0;
        player.attackDown();
        Host.Run(2, 0.1f);
        Assert.False(player.Attacking);

        // From the day-10 stump with GrowDays 4, day 11 has no tree, so its scale is read as 0.
        // Days 12 and 13 show a half-size tree, day 14 shows a full tree, and the saved state is
        // then cleared.
        foreach ((int day, float size) in new[] { (11, 0f), (12, 0.5f), (13, 0.5f), (14, 1f) })
        {
            tree = Tree(day);
            Host.Run(1, 0.1f);
            Assert.Equal(size, tree ? tree.transform.localScale.x : 0);
        }
        Assert.Equal("", PlayerPrefs.GetString("Oak1"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void AStumpFirstLoadedPastItsHalfDayGrowsOnFromThere()
    {
        // A stump first loaded on day 13 shows half size and saves "NimRise". Loaded again as a
        // stump on day 15, it grows fully and clears the key.
        PlayerPrefs.SetString("Oak1", "KoleshQate");
        PlayerPrefs.SetInt("numOak1", 10);
        TreeHealth tree = Tree(13);
        Host.Run(1, 0.1f);
        Assert.Equal(0.5f, tree.transform.localScale.x);
        Assert.Equal("NimRise", PlayerPrefs.GetString("Oak1"));
        PlayerPrefs.SetString("Oak1", "KoleshQate");
        Tree(15);
        Host.Run(1, 0.1f);
        Assert.Equal("", PlayerPrefs.GetString("Oak1"));
    }

    [Fact]
    public void HalfGrownTreeFallsAtHalfHealthAndDropsHalf()
    {
        // A "NimRise" tree falls on one swing. It drops NimDrop rather than FullDrop and saves
        // "NimQatShode".
        PlayerPrefs.SetString("Oak1", "NimRise");
        PlayerPrefs.SetInt("numOak1", 10);
        TreeHealth tree = Tree(12);
        ArmedPlayer.Swing(Axe());
        Assert.True(tree.GetComponent<Animator>().GetBool("fall"));
        tree.gameObject.SendMessage("DropItems");
        Assert.True(tree.NimDrop.activeSelf && !tree.FullDrop.activeSelf);
        Assert.Equal("NimQatShode", PlayerPrefs.GetString("Oak1"));

        // Reloaded on the same day, the felled half tree shows no Tree object, shows Tane's second
        // child and keeps half scale.
        tree = Tree(12);
        Host.Run(1, 0.1f);
        Assert.False(tree.Tree);
        Assert.True(tree.Tane.transform.GetChild(1).gameObject.activeSelf);
        Assert.Equal(0.5f, tree.transform.localScale.x);
    }

    [Fact]
    public void PickaxeBreaksRocksThatComeBackAfterTheirDays()
    {
        // Owning "kolang" lets kolangBTN select the pickaxe. Rock3 is broken on day 7 with
        // GrowDays 3, so it is gone on days 8 and 9 and back on day 10, with "StringRock3" saved
        // as "Salem".
        PlayerPrefs.SetInt("kolang", 1);
        for (int day = 7; day <= 10; day++)
        {
            Host.NewScene("Map");
            PlayerPrefs.SetInt("Day", day);
            Make<LevelUp>();
            var rock = MapScene.Make<SangHealth>("Rock3", r =>
            {
                r.gameObject.layer = ArmedPlayer.Rocks;
                r.gameObject.AddComponent<BoxCollider2D>();
                r.MaxHealth = 20;
                r.Xp = 4;
                r.GrowDays = 3;
                r.ItemDrop = Host.Prefab("Stone");
            });
            Player player = ArmedPlayer.Make();
            Host.Run(1, 0.1f);
            Assert.Equal(day != 8 && day != 9, rock);
            if (day == 7)
            {
                player.kolangBTN();
                ArmedPlayer.Swing(player);
                Assert.False(rock);
                // Breaking the rock drops a Stone clone and gives its 4 xp.
                Assert.NotNull(GameObject.Find("Stone(Clone)"));
                Assert.Equal(4, PlayerPrefs.GetInt("xp"));
            }
        }
        Assert.Equal("Salem", PlayerPrefs.GetString("StringRock3"));
    }

    [Fact]
    public void TreesOutOfViewRestAndClearedOnesStayAway()
    {
        TreeHealth tree = Tree(3);
        // CheckShowObjct points at the tree. Six frames without a visibility report disable the
        // tree and its collider, and OnBecameVisible turns the tree, animator and collider back
        // on.
        var view = MapScene.Make<CheckShowObjct>("View", v => v.root = tree.gameObject);
        Host.Run(6, 0.1f);
        Assert.False(tree.enabled || tree.GetComponent<Collider2D>().enabled);
        view.gameObject.SendMessage("OnBecameVisible");
        Assert.True(tree.enabled && tree.GetComponent<Animator>().enabled && tree.GetComponent<Collider2D>().enabled);

        var shown = Make<Visible>();
        Collider2D near = shown.gameObject.AddComponent<BoxCollider2D>();
        // CheckTree shows a Visible's Object while its collider is inside the trigger and hides it
        // on exit.
        var reach = Make<CheckTree>();
        Host.Run(1, 0.1f);
        reach.gameObject.SendMessage("OnTriggerEnter2D", near);
        Assert.True(shown.Object.activeSelf);
        reach.gameObject.SendMessage("OnTriggerExit2D", near);
        Assert.False(shown.Object.activeSelf);

        // A saved "Bush4" makes DeleteTree destroy its object on load.
        PlayerPrefs.SetInt("Bush4", 1);
        var cleared = Make<DeleteTree>(d => d.esm = "Bush4");
        Host.Run(1, 0.1f);
        Assert.False(cleared);
        Assert.Empty(Host.errors);

        // Here the view reports visible right after the first frame, and the tree stays enabled
        // through the following frames.
        tree = Tree(3);
        view = MapScene.Make<CheckShowObjct>("View", v => v.root = tree.gameObject);
        Host.Run(1, 0.1f);
        view.gameObject.SendMessage("OnBecameVisible");
        Host.Run(5, 0.1f);
        Assert.True(tree.enabled && tree.GetComponent<Collider2D>().enabled);
    }
}
