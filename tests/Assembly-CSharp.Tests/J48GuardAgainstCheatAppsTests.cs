/*
 * Checks that the guard page opens only when an installed app matches one of the guarded package
 * names, using a fresh guard for each check.
 */
using UnityEngine;
using Xunit;

public class J48GuardAgainstCheatAppsTests : GameTest
{
    static HackFuck Guard()
    {
        return Make<HackFuck>(h =>
        {
            h.packageNamesG = new[] { "cheat.engine", "game.killer" };
            h.GuardPage.SetActive(false);
        });
    }

    [Fact]
    public void GuardAgainstCheatApps()
    {
        AndroidNativeFunctions.installedApps.Add("calculator");
        try
        {
            Assert.False(Guard().GuardPage.activeSelf);
            AndroidNativeFunctions.installedApps.Add("game.killer");
            Assert.True(Guard().GuardPage.activeSelf);
        }
        finally
        {
            // The installed-app list is static, so it is emptied even if an assert fails, keeping
            // these names out of other tests.
            AndroidNativeFunctions.installedApps.Clear();
        }
    }
}
