using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The inventory's item selection, the inventory-side twin of the shop's selection.
/// </summary>
public class selectItems : MonoBehaviour
{
    public Image Doresh;

    /// <summary>
    /// Hides the selection highlight and clears the saved selection.
    /// </summary>
    public void Reset()
    {
        Doresh.enabled = false;
        PlayerPrefs.SetString("itemSelected", "");
    }
}
