// Stand-in for the Android native-functions plugin: answers from the device's list of installed
// packages, which is empty here. Only a test (through the internal list) can install one.
using System.Collections.Generic;

public class AndroidNativeFunctions
{
    internal static readonly List<string> installedApps = new List<string>();

    public static bool isInstalledApp(string packageName)
    {
        return installedApps.Contains(packageName);
    }
}
