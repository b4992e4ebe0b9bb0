/*
 * Turns the left and right button states into sideways velocity that ramps up over a few frames,
 * and passes the vertical speed to the "move" animator parameter.
 */
using UnityEngine;

public class UnicornAnim : MonoBehaviour
{
    public Rigidbody2D rb;
    public  Animator Anim;
    public float movement;
    public float speed;

    bool DownBtnLft;
    bool DownBtnRight;
    float yk = 0;

    void Start()
    {
       Anim=GetComponent<Animator>();
        rb=GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        Anim.SetFloat("move",rb.velocity.y);

        // Right takes priority when both buttons are held.
        if(DownBtnRight==true)
        {
            if (yk< 1)
            {
                // yk rises 0.08 per frame from 0 and stops just above 1, reaching 1.04 after 13
                // frames. Left mirrors this down to -1.04.
                yk += 0.08f;

            }
            // movement already includes deltaTime, and FixedUpdate writes it directly as the x
            // velocity.
            movement = yk * speed* Time.deltaTime;
          

        }
        else if(DownBtnLft==true)
        {
            if (yk > -1)
            {
                yk -= 0.08f;

            }
            
                movement = yk * speed * Time.deltaTime;

        }
        else 
        {
            // Releasing both buttons stops sideways motion at once and restarts the ramp from 0.
            movement =  0;
            yk = 0;

        }
    }
   
    void FixedUpdate()
    {
       Vector2 temp= rb.velocity;
        temp.x = movement;
        rb.velocity = temp;
        
    }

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
