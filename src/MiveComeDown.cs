using  UnityEngine;

/// <summary>
/// Falling fruit; food marks good fruit that scores when caught, otherwise catching it ends the
/// run.
/// </summary>
public class MiveComeDown : MonoBehaviour
{
    private Rigidbody2D rb;
    public float speed;

    public int Score;

    public bool food;

    public GameObject partcl;
    public GameObject pchide;

    MiveKhorMovement Plyr;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // The player is looked up once; scoring reads its double-score flag at each hit.
        Plyr = FindObjectOfType<MiveKhorMovement>();
    }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        if (other.tag == "Player")
        {
            if (food == true)
            {
                //بعد از آن امتیازی که ما میده درستش می کشیم

                if (Plyr.doubleScorebool == false)
                {
                    // Score goes straight into PlayerPrefs, doubled while the power-up is active,
                    // e.g. Score 5 adds 10.
                    PlayerPrefs.SetInt("MiveKhorScore", PlayerPrefs.GetInt("MiveKhorScore") + Score);
                }

                else if (Plyr.doubleScorebool == true)
                {
                    PlayerPrefs.SetInt("MiveKhorScore", PlayerPrefs.GetInt("MiveKhorScore") + Score * 2);
                }

                //میوه ما وقتی به ما برخورد کن پارتکل داشتم و اینجا تست می کنم 
                Instantiate(partcl, transform.position, Quaternion.identity);

                Destroy(this.gameObject);
            }

            //این برای موقعی که زمانی که بد باشد هست
            else if (food == false)
            {
                //این خطر که اگر ما دست بخوریم می میریم ولی در وج هنوز امتیاز کم نمی کنیم
                //این ها برای هارد سکوس هستند و می گوید که اگر ما باشد جایی داشتیم

                if (PlayerPrefs.GetInt("MiveKhorScore") > PlayerPrefs.GetInt("HighScoreMive"))
                {
                    // The high score is saved before Dead so the run's final score is kept even if
                    // the game over screen is shown.
                    PlayerPrefs.SetInt("HighScoreMive", PlayerPrefs.GetInt("MiveKhorScore"));
                }

                // The colliding object must carry MiveKhorMovement, or this call fails.
                other.GetComponent<MiveKhorMovement>().Dead();

                //میوه هنگام مردن ما هم پارتکل دارد

                Instantiate(partcl, transform.position, Quaternion.identity);
                Destroy(this.gameObject);
            }
        }

        //وقتی که به درخت برخورد کند 
        else if (other.tag == "tree")
        {
            //در اینجا ما فرق خاصی نمی گذاریم زیرا که ما چیزی کم یا زیاد نمی کنیم
            //پس فقط برای قشنگ دیدن منظره ما این ها را انجام می دهیم

            //میوه های خوب و پارتکل داشتن اینجا که وجود دارد
            if (food == true)
            {
                Instantiate(partcl, transform.position, Quaternion.identity);

                // The ground effect spawns half a unit below the fruit's centre.
                Instantiate(pchide, new Vector2(transform.position.x,transform.position.y - 0.5f),
                    Quaternion.identity);

                Destroy(this.gameObject);
            }

            //میوه های بد و پارتکل داشتن همچنین اینجا
            else if (food == false)
            {
                // A bad fruit reaching the ground gives 4 points, but only during double score.
                if (Plyr.doubleScorebool == true)
                {
                    PlayerPrefs.SetInt("MiveKhorScore", PlayerPrefs.GetInt("MiveKhorScore") + 4);
                }

                Instantiate(partcl, transform.position, Quaternion.identity);

                Instantiate(pchide, new Vector2(transform.position.x, transform.position.y - 0.5f),
                    Quaternion.identity);

                Destroy(this.gameObject);
            }
        }
    }
}
