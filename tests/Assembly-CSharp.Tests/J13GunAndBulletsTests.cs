/*
 * Covers the gun. Gun saves a bullet count, builds the weapon button with a cap of 12, selects the
 * gun and presses attack so the shot animation starts. The tests then send the animation events
 * BulletFire and ReloadGun by hand and check the bullet's flight, its damage, the saved count and
 * the button text. A separate test crafts bullets from materials through MakeBullet.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J13GunAndBulletsTests : GameTest
{
    static Player Gun(int bullets)
    {
        PlayerPrefs.SetInt("Bullet", bullets);
        Make<CheckBtnTbrMabr>(c =>
        {
            c.gameObject.AddComponent<Image>();
            c.TxtGun.AddComponent<Text>();
            // MaxTir is the cap printed after the slash, as in 2/12.
            c.MaxTir = new[] { 12 };
        });
        Player player = ArmedPlayer.Make();
        Host.Run(1, 0.1f);
        // GunBtn comes before attackDown so the attack uses the gun; with 0 bullets the attack
        // neither starts nor sets Shelik.
        player.GunBtn();
        player.attackDown();
        Host.Run(1, 0.1f);
        return player;
    }

    [Fact]
    public void GunAndBullets()
    {
        var deer = MapScene.Make<AnimalHealth>("Deer", d =>
        {
            d.tag = "animal";
            d.gameObject.AddComponent<BoxCollider2D>();
            d.prande = true;
            d.MaxHealth = 50;
        });
        Player player = Gun(3);
        var button = Object.FindObjectOfType<CheckBtnTbrMabr>();
        button.CheckSpriteBtn();
        Assert.Same(button.Gun, button.GetComponent<Image>().sprite);
        Assert.True(player.GetComponent<Animator>().GetBool("Shelik"));
        GameObject bullet = player.Tir;

        // Firing detaches the bullet from the player, spends one of the 3 bullets and refreshes
        // the text to 2/12.
        player.gameObject.SendMessage("BulletFire");
        Assert.Null(bullet.transform.parent);
        Assert.Equal(2, PlayerPrefs.GetInt("Bullet"));
        Assert.Equal("2/12", button.TxtGun.GetComponent<Text>().text);
        Host.Run(3, 0.1f);
        // After 0.3 s of flight the bullet is expected to be past x -2.
        Assert.True(bullet.transform.position.x < -2);
        bullet.SendMessage("OnTriggerEnter2D", deer.GetComponent<Collider2D>());
        // The hit takes 30 from the deer (50 to 20), destroys the bullet and shows 30 as the
        // floating damage.
        Assert.Equal(20, deer.currentHealth);
        Assert.False(bullet);
        Assert.Equal(30, GameObject.Find("DamageFloat(Clone)").GetComponent<FloatingNumber>().DamageNumber);

        player.gameObject.SendMessage("ReloadGun");
        // ReloadGun leaves a Tir under Tofng again, ready for the next shot.
        Assert.Same(player.Tofng.transform, player.Tir.transform.parent);
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void WithNoBulletsTheGunDoesNotFire()
    {
        Player player = Gun(0);
        Assert.False(player.Attacking || player.GetComponent<Animator>().GetBool("Shelik"));
        Assert.Null(GameObject.Find("Bullet(Clone)"));
    }

    [Fact]
    public void BulletsAreMadeFromMaterialsUpToTheCap()
    {
        // The recipe is 2 Ahan plus 1 Barut, with 9 bullets held and a cap of 12.
        PlayerPrefs.SetInt("Bullet", 9);
        PlayerPrefs.SetInt("Ahan", 4);
        var maker = Make<MakeBullet>(m =>
        {
            m.EsmDasga = "Bullet";
            m.material = new[] { "Ahan", "Barut" };
            m.tedadNiaz = new[] { 2, 1 };
            m.txtAdad = new[] { Make<Text>(), Make<Text>() };
            m.MaxTir = new[] { 12 };
        });
        Host.Run(1, 0.1f);
        // With no Barut, crafting leaves Ahan at 4; once Barut is 2, a craft fills the count to
        // 12/12, and after one more craft the materials read Ahan 2 and Barut 1.
        maker.Kharid();
        Assert.Equal(4, PlayerPrefs.GetInt("Ahan"));
        PlayerPrefs.SetInt("Barut", 2);
        maker.Kharid();
        Assert.Equal("12/12", maker.TedadTxt.text);
        Assert.Equal(12, PlayerPrefs.GetInt("Bullet"));
        Host.Run(1, 0.1f);
        maker.Kharid();
        Assert.Equal(2, PlayerPrefs.GetInt("Ahan"));
        Assert.Equal(1, PlayerPrefs.GetInt("Barut"));
    }
}
