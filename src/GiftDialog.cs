using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The NPC's answer to a gift: when the dialog box is shown, line add of Dialog fills its text.
/// GiftSelect sets add for the chosen gift.
/// </summary>
public class GiftDialog : MonoBehaviour
{
    public int add;
    public Text Txt;
    public string[] Dialog;

    private void OnEnable()
    {
        Txt.text = Dialog[add];
    }
}
