/*
 * Covers three chest puzzles: a six-digit code worked out from clue texts, a 25-tile rotation
 * puzzle, and pressure plates that open only after MarBoss is set. View builds the camera,
 * joystick and boost that opening a puzzle zooms or disables and that solving restores. Each chest
 * stores its progress under its own GameObject name in PlayerPrefs, so reloading the Map scene
 * shows it already open and the puzzle component gone.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J41TreasureChestsTests : GameTest
{
    /// <summary>
    /// Zoom 2 is the size OpenPuzzle applies; solving is expected to restore the starting size of 5
    /// and turn camera following back on.
    /// </summary>
    static puzlleOpen View()
    {
        Make<JoyStick2>(j => j.enabled = false);
        Make<BoostActivate>(b => { b.gameObject.AddComponent<Image>(); b.gameObject.AddComponent<Button>(); });
        return Make<puzlleOpen>(p =>
        {
            p.PlayerCam.AddComponent<Camera>().orthographicSize = 5f;
            Host.Wire(p.PlayerCam.AddComponent<NewCamFollow>());
            p.PlayerCam.AddComponent<panZoom>();
            p.Zoom = 2f;
        });
    }

    static randomPass CodeChest()
    {
        // The name Chest1 is also the PlayerPrefs key the chest writes when it opens.
        var chest = Make<randomPass>(r => { r.name = "Chest1"; r.Loot.SetActive(false); });
        Host.Run(1, 0.1f);
        return chest;
    }

    [Fact]
    public void TreasureChests()
    {
        puzlleOpen view = View();
        randomPass chest = CodeChest();
        string code = "";
        // Each clue holds a first number, an operator line and a second number, and the text of
        // each sum or difference is appended; the later Substring and index 5 need at least six
        // characters.
        foreach (Text clue in new[] { chest.Pass1, chest.Pass2, chest.Pass3, chest.Pass4, chest.Pass5, chest.Pass6 })
        {
            string[] part = clue.text.Split('\n');
            int a = int.Parse(part[0]), b = int.Parse(part[2]);
            code += part[1] == "+" ? a + b : a - b;
        }
        view.OpenPuzzle();
        Assert.Equal(2f, view.PlayerCam.GetComponent<Camera>().orthographicSize);

        // Keeps the first five digits and swaps the sixth for one that always differs: 2 if it was
        // 1, otherwise 1.
        string wrong = code.Substring(0, 5) + (code[5] == '1' ? "2" : "1");
        // The extra 7 is a seventh tap, yet the display still shows only the six digits, so input
        // past six is dropped.
        foreach (char digit in wrong + "7")
        {
            chest.Tap(digit.ToString());
        }
        Assert.Equal(wrong, chest.PassTxt.text);
        chest.Enter();
        Assert.Equal("", chest.PassTxt.text);
        Assert.False(chest.Loot.activeSelf);

        foreach (char digit in wrong)
        {
            chest.Tap(digit.ToString());
        }
        // back removes the wrong sixth digit, so one tap of the right digit completes the code.
        chest.back();
        chest.Tap(code.Substring(5));
        chest.Enter();
        Assert.True(chest.Loot.activeSelf);
        Assert.True(chest.ChestAnim.GetBool("open"));
        Assert.Equal(Color.gray, chest.MiniIcon.color);
        Assert.Equal(1, PlayerPrefs.GetInt("Chest1"));
        // Opening destroys both the chest and the view, which Unity equality then reports as null,
        // while their fields can still be read for the camera checks.
        Assert.True(chest == null && view == null);
        Assert.Equal(5f, view.PlayerCam.GetComponent<Camera>().orthographicSize);
        Assert.True(view.PlayerCam.GetComponent<NewCamFollow>().enabled && view.btns.activeSelf);

        // After the reload, the saved Chest1 makes the chest remove itself and its loot at once,
        // while its animator still reports open.
        Host.NewScene("Map");
        View();
        chest = CodeChest();
        Assert.True(chest == null && chest.Loot == null);
        Assert.True(chest.ChestAnim.GetBool("open"));
        Assert.Empty(Host.errors);
    }

    /// <summary>
    /// Makes 25 tiles with an Image and a RandomRotate each; with start angles drawn from 90, 180
    /// and 270, no tile starts at 0.
    /// </summary>
    static ManagePuzzle TilePuzzle()
    {
        var tiles = new GameObject[25];
        for (int i = 0; i < tiles.Length; i++)
        {
            tiles[i] = new GameObject("Tile" + i);
            tiles[i].AddComponent<Image>();
            tiles[i].AddComponent<RandomRotate>();
        }
        var puzzle = Make<ManagePuzzle>(m =>
        {
            m.name = "Chest2";
            m.parts = tiles;
            m.BistPnj = true;
            m.nums = new[] { 90, 180, 270 };
            m.zrd = Color.yellow;
            m.closeBtn.AddComponent<Button>();
            m.loot.SetActive(false);
        });
        Host.Run(1, 0.1f);
        return puzzle;
    }

    [Fact]
    public void SolvingTheTilePuzzleOpensItsChest()
    {
        puzlleOpen view = View();
        ManagePuzzle puzzle = TilePuzzle();
        var rotate = Make<puzzleRotate>(r => r.Cam.AddComponent<AudioSource>());
        Host.Run(1, 0.1f);
        view.OpenPuzzle();
        Assert.DoesNotContain(puzzle.parts, tile => tile.transform.eulerAngles.z == 0f);
        // Using 89.999 instead of 90 checks that a click lands on exactly 180, not 179.999.
        puzzle.parts[0].transform.eulerAngles = new Vector3(0, 0, 89.999f);
        rotate.Click(puzzle.parts[0]);
        Assert.Equal(180f, puzzle.parts[0].transform.eulerAngles.z);
        // Clicks each tile round until it reads 0, checking that the loot stays shut until the
        // last tile is right.
        foreach (GameObject tile in puzzle.parts)
        {
            while (tile.transform.eulerAngles.z != 0f)
            {
                Assert.False(puzzle.loot.activeSelf);
                rotate.Click(tile);
            }
        }
        Assert.True(puzzle.loot.activeSelf && puzzle.ChestAnim.GetBool("open"));
        Assert.Equal(Color.yellow, puzzle.parts[24].GetComponent<Image>().color);
        Assert.False(puzzle.btn.activeSelf || view.btn.activeSelf || puzzle.closeBtn.GetComponent<Button>().enabled);
        // This chest saves 3 under Chest2 when solved.
        Assert.Equal(3, PlayerPrefs.GetInt("Chest2"));
        Assert.True(puzzle == null && view.btns.activeSelf);

        // After the reload the puzzle removes itself at once, keeps its button hidden and shows
        // the chest already open.
        Host.NewScene("Map");
        puzzle = TilePuzzle();
        Assert.True(puzzle == null && puzzle.ChestAnim.GetBool("open"));
        Assert.False(puzzle.btn.activeSelf);
    }

    [Fact]
    public void ThePlatesOpenTheChestOnlyOnceTheSnakeBossIsDead()
    {
        // The plates are numbered "1" to "4" at indexes 0 to 3, so pressing 2, 0, 3, 1 enters
        // "3142", the RamzSahih value.
        var chest = Make<PassManager>(p => { p.name = "Chest3"; p.RamzSahih = "3142"; p.loot.SetActive(false); p.doodSami.SetActive(false); });
        var plates = new ZadanPass[4];
        for (int i = 0; i < plates.Length; i++)
        {
            plates[i] = Make<ZadanPass>(z => { z.Number = "" + (i + 1); new GameObject("Plate").AddComponent<Animator>().transform.SetParent(z.transform); });
        }
        chest.zdnpass = plates;
        chest.anims = System.Array.ConvertAll(plates, z => z.transform.GetChild(0).GetComponent<Animator>());
        Collider2D player = new GameObject("Player") { tag = "Player" }.AddComponent<CapsuleCollider2D>();
        Host.Run(1, 0.1f);
        void Press(params int[] order)
        {
            foreach (int plate in order)
            {
                plates[plate].gameObject.SendMessage("OnTriggerEnter2D", player);
            }
        }
        // The right order before MarBoss is set only shows doodSami and keeps the chest shut.
        Press(2, 0, 3, 1);
        Assert.True(chest.doodSami.activeSelf);
        Assert.False(chest.loot.activeSelf);
        Host.Run(4, 0.1f);

        PlayerPrefs.SetInt("MarBoss", 1);
        // The second press of plate 0 adds nothing, so the entry reads "1234". This wrong entry is
        // cleared, and the plates released, 4 frames later.
        Press(0, 0, 1, 2, 3);
        Assert.Equal("1234", chest.Password);
        Assert.False(chest.loot.activeSelf);
        Host.Run(4, 0.1f);
        Assert.Equal(("", 0), (chest.Password, chest.NumberOfPass));
        Assert.False(plates[2].pushed || chest.anims[2].GetBool("push"));
        // 200 frames later doodSami hides again.
        Host.Run(200, 0.1f);
        Assert.False(chest.doodSami.activeSelf);

        Press(2, 0, 3, 1);
        Assert.True(chest.loot.activeSelf && chest.ChestAnim.GetBool("open"));
        Assert.Equal(1, PlayerPrefs.GetInt("Chest3"));
        Assert.False(chest.doodSami.activeSelf);
        Assert.Empty(Host.errors);
    }
}
