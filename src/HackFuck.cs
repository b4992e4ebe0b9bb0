/*
 * On Awake, activates GuardPage if AndroidNativeFunctions.isInstalledApp reports any package
 * listed in packageNamesG as installed. Nothing here ever deactivates it.
 */
using UnityEngine;

public class HackFuck : MonoBehaviour
{
    public string[] packageNamesG;
    public GameObject GuardPage;

    private void Awake()
    {
        Check();
    }
    public void Check()
    {
        for (int i = 0; i < packageNamesG.Length; i++)
        {
            if (AndroidNativeFunctions.isInstalledApp(packageNamesG[i]))
            {
                GuardPage.SetActive(true);
            }
        }
    }
}
