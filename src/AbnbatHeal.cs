using UnityEngine;

// این اسکریپت برای سلامت ما هست ولی تقریبا چیزی که به سلامت مربوط باشد نه تنها برای
//ایبنا است

public class AbnbatHeal : MonoBehaviour 
{
    public int health;

    public GameObject PArtcl;

    public GameObject Spawner;

    public GameObject GameOver;

    public GameObject btn1;
    public GameObject btn2;

    public ReviveMorcheKoshi rvve;

    void Update()
    {
    }

    public void TakeDamage()
    {
        // Health 6 is a threshold: reaching it enlarges the collider radius to 1.44.
        health--;

        if (health == 6)
        {
            GetComponent<CircleCollider2D>().radius = 1.44f;
        }

        //وقتی که جان ما کمتر از صفر شد 
        if (health <= 0 && gameObject)
        {
            Instantiate(PArtcl, transform.position, Quaternion.identity);

            Spawner.SetActive(false);

            // Saves the score as high score when it is strictly higher.
            if (PlayerPrefs.GetInt("ScoreMorcheKoshi") > PlayerPrefs.GetInt("HighScoreMorcheKoshi"))
            {
                PlayerPrefs.SetInt("HighScoreMorcheKoshi", PlayerPrefs.GetInt("ScoreMorcheKoshi"));
            }

            //در آخر ما گیم اُور را روشن می کنیم و می میریم

            GameOver.SetActive(true);

            // Six or more revives removes both revive buttons before the game over screen is used.
            if (rvve.ReviveNum >= 6)
            {
                Destroy(btn1.gameObject);
                Destroy(btn2.gameObject);
            }

            // The object is disabled, not destroyed, so revive code can re-enable it.
            gameObject.SetActive(false);
        }
    }
}
