using UnityEngine;

public class puzzleRotate : MonoBehaviour
{
    public GameObject Cam;
    ManagePuzzle ManPuz;
    void Start()
    {
        // Finds the first ManagePuzzle in the scene, so clicks are checked against that one puzzle
        // only.
        ManPuz = FindObjectOfType<ManagePuzzle>();
    }

    public void Click(GameObject Part){
        Cam.GetComponent<AudioSource>().pitch = Random.Range(0.8f,1.5f);
        Cam.GetComponent<AudioSource>().Play();
        // Steps through 0, 90, 180, 270 and back to 0; the angle read back is rounded to whole
        // degrees first, and an angle other than these is left unchanged.
        float angle = (float)System.Math.Round(Part.transform.eulerAngles.z);
        if(angle == 0f){
            Part.transform.eulerAngles = new Vector3(0f,0f,90f);
        }else if(angle == 90f){
            Part.transform.eulerAngles = new Vector3(0f,0f,180f);
        }else if(angle == 180f){
            Part.transform.eulerAngles = new Vector3(0f,0f,270f);
        }else if(angle == 270f){
            Part.transform.eulerAngles = new Vector3(0f,0f,0f);
        }
            // Every click rechecks the whole puzzle after rotating.
            ManPuz.CheckPuzzle();
    }
}
