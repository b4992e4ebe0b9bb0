using UnityEngine;

/// <summary>
/// Plays one of four assigned audio sources at a random pitch between 0.8 and 1.4, so repeated
/// sounds vary. RandomPlaye1 plays the first source only about one call in three.
/// </summary>
public class PlaySound : MonoBehaviour
{
    public AudioSource Seda;
    public AudioSource Seda2;
    public AudioSource Seda3;
    public AudioSource Seda4;
    public void PlaySeda(){
        Seda.pitch = Random.Range(0.8f, 1.4f);
        Seda.Play();
    }
    public void PlaySeda2(){
        Seda2.pitch = Random.Range(0.8f, 1.4f);
        Seda2.Play();
    }
    public void PlaySeda3(){
        Seda3.pitch = Random.Range(0.8f, 1.4f);
        Seda3.Play();
    }
    
    public void PlaySeda4(){
        Seda4.pitch = Random.Range(0.8f, 1.4f);
        Seda4.Play();
    }
    public void RandomPlaye1(){
        // Integer Random.Range(0, 3) gives 0, 1 or 2, so matching 1 has a one-in-three chance.
        if(Random.Range(0, 3)==1){
            Seda.pitch = Random.Range(0.8f, 1.4f);
            Seda.Play();    
        }
    }
}
