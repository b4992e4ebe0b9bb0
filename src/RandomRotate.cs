using UnityEngine;

public class RandomRotate : MonoBehaviour
{
    float rotateAngel;
    int ranRot;
    // Start is called before the first frame update
    void Start()
    {
        // Only rotates while the "Puzzle Paye" flag is unset; ranRot is 1 to 3, so the tile never
        // starts at zero.
        if(PlayerPrefs.GetInt("Puzzle Paye")==0){
        ranRot = Random.Range(1, 4);
        if(ranRot == 1){
            rotateAngel = 90;
        }if(ranRot == 2){
            rotateAngel = 180;
        }if(ranRot == 3){
            rotateAngel = 270;
        }
    this.transform.eulerAngles = new Vector3 (0f, 0f, rotateAngel);
            
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
