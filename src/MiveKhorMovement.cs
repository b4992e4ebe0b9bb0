using UnityEngine;
using System.Collections;
 
/// <summary>
/// Player controller: moves from held UI buttons, handles power-ups, and toggles the game over
/// screen.
/// </summary>
public class MiveKhorMovement : MonoBehaviour 
{
    Rigidbody2D rb;

    public float speed;
    public float speedAsli;

    Animator anim;

    public bool doubleScorebool;

    //بعد از مردن ما چند اتفاق می افتد و بسیار مهم است

    public GameObject GameOver;
    public GameObject Spawner;

    public SpawnMivePive mivespawner;
    public SpellSpawner spelspawn;
    public SpawnChoob chobspawner;

    public GameObject Ad;
    public GameObject req;

    public GameObject SpeedPartcl;
    public GameObject yopspartcle;
    public GameObject doublepartcl;

    private bool DownBtnLft;
    private bool DownBtnRight;

    int ReviveInt;

    void Start()
    {
        // Resets time scale in case a previous scene left the game paused.
        Time.timeScale = 1;

        // Base speed kept so the power-up timers can restore it.
        speedAsli = speed;

        rb = GetComponent<Rigidbody2D>();
        Application.targetFrameRate = 60;
        anim = GetComponent<Animator>();
        anim.SetFloat("S", 1);
    }
       
    void Update()
    {
        // Right takes priority when both buttons are held; movement stops at the x limits of -11.6
        // and 11.8.
        if (DownBtnRight && transform.position.x < 11.8f)
        {
            // Velocity is scaled by deltaTime, so the speed field must be large to give usable
            // units per second.
            rb.velocity = new Vector2(speed * Time.deltaTime,rb.velocity.y);
        }

        else if (DownBtnLft && transform.position.x > -11.6f)
        {
            rb.velocity = new Vector2(-speed * Time.deltaTime, rb.velocity.y);
        }

        else
        {

            rb.velocity = new Vector2(0 * Time.deltaTime, rb.velocity.y);
        }

        //انیمیت دویدن مایو اینکه آیا ما دویدیم یا بر نه را اینجا دارم

        anim.SetFloat("speed", Mathf.Abs(rb.velocity.x));
    }

    // و اینجا که در درون بازی برای تغییرات مایو است

    public void Dead()
    {
        //حتما باید این شرط را در جاهایی که نیاز بشه تعیین کنیم تا بتوانیم روش تبلیغ های خود را گذاشته باشیم
        if (ReviveInt >= 6)
        {
            // After six revives, the revive options are removed and cannot come back.
            Destroy(Ad.gameObject);
            Destroy(req.gameObject);
        }

        GameOver.SetActive(true);
        Spawner.SetActive(false);
    }

    public void RevivePlyr()
    {
        ReviveInt++;

        GameOver.SetActive(false);
        Spawner.SetActive(true);

        // The spawners are reactivated and their loops restarted since disabling the spawner stops
        // running coroutines.
        StartCoroutine(mivespawner.Spawnkon());
        StartCoroutine(spelspawn.spawnkonn());
        StartCoroutine(chobspawner.SpawnerChoob());
    }

    public void speedUp()
    {
        // Power-ups stack: a speed-up during a slow-down gives the base value, and each timer
        // restores speedAsli after five seconds whatever else is active.
        speed = speed * 2;
        anim.SetFloat("S", 2);

        SpeedPartcl.SetActive(true);
        SpeedPartcl.GetComponent<ParticleSystem>().Play();

        StartCoroutine("SpeedUpTime");
    }

    IEnumerator SpeedUpTime()
    {
        yield return new WaitForSeconds(5);
        
        anim.SetFloat("S", 1);

        speed = speedAsli;
    }

    public void speedDown()
    {
        speed = speed / 2;
        anim.SetFloat("S", 0.5f);

        yopspartcle.SetActive(true);
        yopspartcle.GetComponent<ParticleSystem>().Play();
        StartCoroutine("SpeedDownTime");
    }

    IEnumerator SpeedDownTime()
    {
        yield return new WaitForSeconds(5);

        anim.SetFloat("S", 1);

        speed = speedAsli;
    }

    public void doubleScoree()
    {
        doubleScorebool = true;

        doublepartcl.SetActive(true);
        doublepartcl.GetComponent<ParticleSystem>().Play();
        // Doubling lasts six seconds; a second pickup starts another timer, and the first one
        // still ends doubling early.
        StartCoroutine("DouleTime");
    }

    IEnumerator DouleTime()
    {
        yield return new WaitForSeconds(6);
        doubleScorebool = false;
    }

    //اینجا حرکت میو در سمت چپ و راست قرار می گیرد

    public void MoveLftDown()
    {
        DownBtnLft = true;
    }
    public void MoveLftUp()
    {
        DownBtnLft = false;
    }


    public void MoveRightDown()
    {
        DownBtnRight = true;
    }

    public void MoveRightUp()
    {
        DownBtnRight = false;
    }
}
