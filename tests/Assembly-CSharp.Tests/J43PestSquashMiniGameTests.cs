/*
 * Plays the pest-squash game through the scene host. Garden builds a spawner with one hole at x
 * 10, a pest and a boss prefab, a plant with the given health, and a revive object wired to the
 * plant's game-over panel. Bite uses those fields, so Garden must run first. The tests then check
 * scoring, the saved high score, game over, the ad revive and the cap on revives.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J43PestSquashMiniGameTests : GameTest
{
    MorcheSpawner spawner;
    ReviveMorcheKoshi revive;
    AbnbatHeal plant;

    /// <summary>
    /// Health is the number of clicks a pest survives and points is what it adds to the score, as
    /// the boss below shows with 3 and 10.
    /// </summary>
    static GameObject Pest(string name, int health, int points)
    {
        MorcheMove pest = Host.Wire(Host.Prefab(name).AddComponent<MorcheMove>());
        pest.gameObject.AddComponent<Animator>();
        (pest.Health, pest.emtiaz, pest.speed) = (health, points, 4);
        pest.Gaz = new[] { Host.Prefab("Gas") };
        pest.Gaz[0].tag = "Items";
        return pest.gameObject;
    }

    void Garden(int health)
    {
        spawner = Make<MorcheSpawner>(s =>
        {
            s.pos = new[] { new GameObject("Hole").transform };
            s.pos[0].position = new Vector3(10, 0, 0);
            s.Morche = new[] { Pest("Pest", 1, 3) };
            s.Boss = new[] { Pest("Boss", 3, 10) };
        });
        revive = Make<ReviveMorcheKoshi>();
        plant = Make<AbnbatHeal>(a =>
        {
            a.tag = "Enemy";
            a.gameObject.AddComponent<CircleCollider2D>();
            a.health = health;
            a.Spawner = spawner.gameObject;
            a.GameOver.SetActive(false);
        });
        (revive.abnbat, revive.gameovr) = (plant.gameObject, plant.GameOver);
    }

    void Bite()
    {
        // The pest starts at x 1, beside the plant. One step runs before the trigger is forced,
        // and six more let the bite's effects settle before the caller asserts.
        GameObject pest = Object.Instantiate(spawner.Morche[0], new Vector3(1, 0, 0), Quaternion.identity);
        Host.Run(1, 0.1f);
        pest.SendMessage("OnTriggerEnter2D", plant.GetComponent<Collider2D>());
        Host.Run(6, 0.1f);
    }

    [Fact]
    public void PestSquashMiniGame()
    {
        PlayerPrefs.SetInt("HighScoreMorcheKoshi", 5);
        Garden(2);
        var score = Make<ShowScore>(s => { s.gameObject.AddComponent<Text>(); s.esm = "ScoreMorcheKoshi"; });
        Host.Run(5, 0.1f);
        var pest = Object.FindObjectOfType<MorcheMove>();
        // The pest walks left from the hole at x 10, so it must have moved but not yet passed x 8.
        Assert.InRange(pest.transform.position.x, 8f, 9.9f);
        pest.OnMouseDown();
        Assert.False(pest);

        Host.Run(97, 0.1f);
        GameObject boss = GameObject.Find("Boss(Clone)");
        Assert.Equal(-2, boss.transform.position.z);
        // With boss health 3, two clicks leave the score at the pest's 3, and the third adds 10
        // for 13.
        boss.SendMessage("OnMouseDown");
        boss.SendMessage("OnMouseDown");
        Assert.Equal(3, PlayerPrefs.GetInt("ScoreMorcheKoshi"));
        boss.SendMessage("OnMouseDown");
        Host.Run(1, 0.1f);
        Assert.Equal("13", score.GetComponent<Text>().text);

        // The plant starts at 2, so the first bite leaves 1 and the second ends the game. The
        // score of 13 beats the saved 5 and replaces it.
        Bite();
        Assert.Equal(1, plant.health);
        Assert.Single(GameObject.FindGameObjectsWithTag("Items"));
        Bite();
        Assert.True(plant.GameOver.activeSelf);
        Assert.False(plant.gameObject.activeSelf || spawner.gameObject.activeSelf);
        Assert.Equal(13, PlayerPrefs.GetInt("HighScoreMorcheKoshi"));

        var ad = Make<AdMivekhor>(a => a.morche = true);
        Host.Run(1, 0.1f);
        ad.Request();
        ad.Show();
        Assert.False(plant.GameOver.activeSelf);
        Assert.Equal(12, plant.health);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Items"));
        Host.Run(60, 0.1f);
        Assert.True(spawner.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("Pest(Clone)"));
        Assert.Empty(Host.errors);
    }

    [Fact]
    public void ALowerScoreKeepsTheHighScoreAndTheSeventhFallTakesTheRevivesAway()
    {
        PlayerPrefs.SetInt("HighScoreMorcheKoshi", 5);
        Garden(1);
        Host.Run(1, 0.1f);
        // Health is reset to 1 each pass so one bite ends the game again. After six revives the
        // seventh fall clears both buttons, and the score of 0 leaves the saved 5 alone.
        for (int i = 0; i < 6; i++)
        {
            Bite();
            Assert.True(plant.GameOver.activeSelf);
            revive.Revive();
            plant.health = 1;
        }
        Assert.True(plant.btn1 && plant.btn2);
        Bite();
        Assert.False(plant.btn1 || plant.btn2);
        Assert.Equal(5, PlayerPrefs.GetInt("HighScoreMorcheKoshi"));
    }
}
