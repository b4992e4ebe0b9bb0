/*
 * Chooses the kid's eye sprite from the saved gift flags, checking Angela first. If neither flag
 * is 1, the base sprite stays.
 */
using UnityEngine;

public class KidEyes : MonoBehaviour
{
    public SpriteRenderer BaseEye;
    public Sprite AnglaEye;
    public Sprite AnnaEye;

    void Start()
    {
        if (PlayerPrefs.GetInt("Angela Gift Ezd") == 1)
        {
            BaseEye.sprite = AnglaEye;
        }
        else if(PlayerPrefs.GetInt("Anna Gift Ezd") == 1)
        {
            BaseEye.sprite = AnnaEye;
        }
    }
}
