/*
 * Colors a base's body parts and doors from a shared palette and stores the chosen indexes in
 * PlayerPrefs under keys suffixed with BaseName. Start restores both saved indexes, and Change
 * picks whether selectColor paints the body or the doors.
 */
using UnityEngine;

public class BaseColor : MonoBehaviour
{
    public SpriteRenderer[] baseParts;
    public SpriteRenderer[] doors;
    public Color[] colors;
    private int colorNum;
    private int doorColorNum;
    private bool body;
    private bool door;
    public string BaseName;

    private void Start(){
        // Keys that were never set read as 0, so a fresh base uses colors[0]; every saved index
        // must stay within colors.
        colorNum = PlayerPrefs.GetInt("BaseColor-ice" + BaseName);
        doorColorNum = PlayerPrefs.GetInt("DoorColor-ice" + BaseName);
        // body starts true and door false, so selectColor paints the body until Change is called.
        body = true;
        for (int i = 0; i < baseParts.Length; i++)
        {
            baseParts[i].color = colors[colorNum];
        }
        for (int i = 0; i < doors.Length; i++)
        {
            doors[i].color = colors[doorColorNum];
        }
    }
    public void selectColor(int colorInt){
        if(body){
            PlayerPrefs.SetInt("BaseColor-ice" + BaseName, colorInt);
            for (int i = 0; i < baseParts.Length; i++)
            {
               baseParts[i].color = colors[colorInt];
            }
        }
        if(door){
            PlayerPrefs.SetInt("DoorColor-ice" + BaseName, colorInt);
            for (int i = 0; i < doors.Length; i++)
            {
                doors[i].color = colors[colorInt];
            }
        }
    }
    /// <summary>
    /// True targets the body and false targets the doors; after this call the two flags are always
    /// opposite.
    /// </summary>
    public void Change(bool bs){
        body = bs;
        door = !bs;
    }
}
