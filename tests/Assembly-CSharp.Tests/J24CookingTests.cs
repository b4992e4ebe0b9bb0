/*
 * Tests for the stoves and the grill, which turn raw PlayerPrefs items into dish objects over
 * time. Dish builds an Items-tagged prefab whose ItemMove and collider start disabled. A cooked
 * dish therefore stays where it appears until the stove releases it. Dishes finds dishes by tag,
 * and AssertReleased checks that both parts are enabled again. The tests follow a dish from
 * choosing an ingredient, through the cook time, to OpenAndGet releasing it and the player picking
 * it up through a trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J24CookingTests : GameTest
{
    /// <summary>A cooked dish as its prefab lies: still and unpickable until the stove releases it.</summary>
    static GameObject Dish()
    {
        GameObject dish = Host.Prefab("Kabab");
        dish.tag = "Items";
        ItemMove item = dish.AddComponent<ItemMove>();
        item.SaveName = "Kabab";
        item.enabled = false;
        dish.AddComponent<BoxCollider2D>().enabled = false;
        return dish;
    }

    static GameObject[] Dishes()
    {
        return GameObject.FindGameObjectsWithTag("Items");
    }

    static void AssertReleased(GameObject[] dishes)
    {
        Assert.All(dishes, d => Assert.True(d.GetComponent<ItemMove>().enabled && d.GetComponent<BoxCollider2D>().enabled));
    }

    [Fact]
    public void Cooking()
    {
        var player = Make<GetItems>(p => { p.tag = "Player"; p.gameObject.AddComponent<AudioSource>(); p.transform.position = new Vector3(5, 0, 0); });
        PlayerPrefs.SetInt("gosht-kham", 1);
        // Qazaha entry 1 is the dish for SelectCook num 1; entry 0 is null. GoshtHa[1] is expected
        // while cooking and GoshtHa[0] afterwards.
        var stove = Make<Cooking>(c => { c.coocTime = 3; c.GoshtHa = new[] { new Sprite(), new Sprite() }; c.Qazaha = new[] { null, Dish() }; });
        var meat = Make<SelectCook>(s => { s.ItemName = "gosht-kham"; s.num = 1; });
        Host.Run(1, 0.1f);

        // With nothing cooked, OpenAndGet opens the screen. Selecting meat spends the gosht-kham,
        // shows the cooking sprite, and hides the screen and the button.
        stove.OpenAndGet();
        Assert.True(stove.Screen.activeSelf);
        meat.Select();
        Assert.Equal(0, PlayerPrefs.GetInt("gosht-kham"));
        Assert.Same(stove.GoshtHa[1], stove.GoshtSprite.sprite);
        Assert.False(stove.Screen.activeSelf);
        Assert.False(stove.Btn.activeSelf);
        // The cook time is 3, and after 3.1 s the button is back and exactly one dish exists.
        Host.Run(31, 0.1f);
        Assert.True(stove.Btn.activeSelf);
        Assert.Same(stove.GoshtHa[0], stove.GoshtSprite.sprite);
        GameObject dish = Assert.Single(Dishes());
        // While unreleased, the dish stays at the origin.
        Host.Run(5, 0.1f);
        Assert.Equal(Vector3.zero, dish.transform.position);

        // The second OpenAndGet releases the dish. It then heads toward the player at x 5 and
        // passes x 2 within 0.5 s.
        stove.OpenAndGet();
        AssertReleased(Dishes());
        Assert.False(stove.Screen.activeSelf);
        Host.Run(5, 0.1f);
        Assert.True(dish.transform.position.x > 2);
        // Picking up through the trigger adds one Kabab and destroys the dish, which is why it
        // compares equal to null.
        player.gameObject.SendMessage("OnTriggerEnter2D", dish.GetComponent<BoxCollider2D>());
        Assert.Equal(1, PlayerPrefs.GetInt("Kabab"));
        Assert.True(dish == null);
        // With no gosht-kham left, selecting makes no dish.
        meat.Select();
        Assert.Empty(Dishes());
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void TechStoveCooksOneToThreeAndGrillCooksMeat()
    {
        PlayerPrefs.SetInt("sib", 2);
        PlayerPrefs.SetInt("gosht", 1);
        var stove = Make<CookingTech>(c => { c.coocTime = 2; c.GoshtHa = new[] { new Sprite() }; c.Qazaha = new[] { Dish() }; });
        var apple = Make<SelectCookTech>(s => s.ItemName = "sib");
        var grill = Make<goshtPazi>(g => { g.coocTime = 2; g.GoshtPokhte = Dish(); });
        Host.Run(1, 0.1f);

        stove.Se(new GameObject().transform);
        apple.Select();
        // After Se, selecting an apple leaves sib at 2. After Do, the same selection spends one.
        Assert.Equal(2, PlayerPrefs.GetInt("sib"));
        stove.Do(new GameObject().transform);
        apple.Select();
        Assert.Equal(1, PlayerPrefs.GetInt("sib"));
        grill.CookBtn();
        Assert.Equal(0, PlayerPrefs.GetInt("gosht"));
        Assert.True(grill.kham.activeSelf);
        // Past the 2 s cook times, the raw meat is hidden and three dish objects exist.
        Host.Run(21, 0.1f);
        Assert.False(grill.kham.activeSelf);
        Assert.Equal(3, Dishes().Length);

        stove.OpenAndGet();
        // The first CookBtn after cooking releases the grill's dish. The second, with gosht at 0,
        // cooks nothing: the button stays shown and the count stays 3.
        grill.CookBtn();
        AssertReleased(Dishes());
        grill.CookBtn();
        Assert.True(grill.Btn.activeSelf);
        Assert.Equal(3, Dishes().Length);
    }

    [Fact]
    public void RecipeSpendsEveryIngredientOrNone()
    {
        PlayerPrefs.SetInt("ard", 3);
        PlayerPrefs.SetInt("gojeh", 0);
        var recipe = Make<Ashpazii>(a =>
        {
            a.EsmeQaza = "Pizza";
            a.material = new[] { "ard", "gojeh" };
            a.tedad = new[] { 2, 1 };
            a.txtAdad = new[] { new GameObject().AddComponent<Text>(), new GameObject().AddComponent<Text>() };
        });
        Host.Run(1, 0.1f);
        // ard 3 covers 2, but gojeh 0 is short of 1. Nothing is spent and the second count turns
        // red.
        recipe.Pokhtan();
        Assert.Equal(3, PlayerPrefs.GetInt("ard"));
        Assert.Equal(Color.red, recipe.txtAdad[1].color);

        PlayerPrefs.SetInt("gojeh", 1);
        // With gojeh 1, both are spent (ard 3-2 = 1). The recipe then gives one Pizza, its
        // achievement, 5 xp and an "x1" label.
        recipe.Pokhtan();
        Assert.Equal(1, PlayerPrefs.GetInt("ard"));
        Assert.Equal(0, PlayerPrefs.GetInt("gojeh"));
        Assert.Equal(1, PlayerPrefs.GetInt("Pizza"));
        Assert.Equal(1, PlayerPrefs.GetInt("Pizza Achiv"));
        Assert.Equal(5, PlayerPrefs.GetInt("xp"));
        Assert.Equal("x1", recipe.TedadInTxt.text);
    }
}
