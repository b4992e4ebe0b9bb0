/*
 * Plays footstep sounds at a random pitch from 0.9 to 1.3, choosing the grass, wood or boton
 * source from two flags. Play and Play2 do the same on two separate sets of sources. Entering a
 * trigger tagged "wood", "boton" or "grass" sets the flags to that surface.
 */
using UnityEngine;

public class WalkSound : MonoBehaviour
{
    public AudioSource grass;
    public AudioSource wood;
    public AudioSource boton;

    public AudioSource grass2;
    public AudioSource wood2;
    public AudioSource boton2;

    public bool woodBool = false;
    public bool botonBool = false;
    public bool grassBool = false;

    public bool Kolbelvl1;
    public bool kolbeLvl2;

    public void Play()
    {
        if(woodBool == false && botonBool == false)
        {
            grass.pitch = Random.Range(0.9f, 1.3f);
            grass.Play();
        }

        if(woodBool == true && botonBool == false)
        {
            wood.pitch = Random.Range(0.9f, 1.3f);
            wood.Play();
        }
        
        // When woodBool and botonBool are both true, none of the three branches matches and no
        // sound plays.
        if(botonBool == true && woodBool == false)
        {
            boton.pitch = Random.Range(0.9f, 1.3f);
            boton.Play();
        }
    }

    

    public void Play2()
    {
        if (woodBool == false && botonBool == false)
        {
            grass2.pitch = Random.Range(0.9f, 1.3f);
            grass2.Play();
        }

        if (woodBool == true && botonBool == false)
        {
            wood2.pitch = Random.Range(0.9f, 1.3f);
            wood2.Play();
        }
        
        if (botonBool == true && woodBool == false)
        {
            boton2.pitch = Random.Range(0.9f, 1.3f);
            boton2.Play();
        }
    }

    /// <summary>
    /// The flags are only changed by tag, so the latest trigger entered decides the surface.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "wood")
        {
            woodBool = true;
            botonBool = false;
        }
        if (other.tag == "boton")
        {
            woodBool = false;
            botonBool = true;
        }
        if (other.tag == "grass")
        {
            woodBool = false;
            botonBool = false;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "wood")
        {
            woodBool = false;
        }
        if (other.tag == "boton")
        {
            botonBool = false;
        }
        // Leaving grass falls back to wood when Kolbelvl1 is set and to boton when kolbeLvl2 is
        // set. With both set, both flags turn true and steps go silent.
        if (other.tag == "grass")
        {
            if (Kolbelvl1)
            {
                woodBool = true;
            }
            if (kolbeLvl2)
            {
                botonBool = true;
            }
        }
    }
}
