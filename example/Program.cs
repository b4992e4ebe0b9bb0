// The start: plays the engine's part for the Map scene's first day. It builds the scene, taps the
// farm plot as a player would (till, plant, water), lets the clock run to the night, presses the
// bed's Sleep button and builds the Map again when it loads, printing what a player would see.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    static MapScene map;

    static void Print(string what)
    {
        PlayerHealthStafs v = map.Vitals;
        Console.WriteLine("[" + map.Clock.hours.ToString("00") + ":" + map.Clock.mins.ToString("00") + "] Day " + PlayerPrefs.GetInt("Day")
            + " | health " + v.CurHealth + " water " + v.CurWater + " food " + v.CurFood + " energy " + v.Curenrgy
            + " | plot " + map.Plot.Vaziat + " " + PlayerPrefs.GetString("Plot1") + " stage " + PlayerPrefs.GetInt("RoshdPlot1")
            + " seeds " + PlayerPrefs.GetInt("BazreBeet") + " | " + what);
    }

    public static void Main()
    {
        Host.NewScene("Map");
        UnityEngine.Random.InitState(7);
        PlayerPrefs.SetInt("BazreBeet", 3);
        SceneManager.sceneLoaded += (scene, mode) => map = MapScene.Build();
        map = MapScene.Build();
        Host.Run(2, 0.1f);
        Print("the first morning");

        map.BeetSeed.Bazr();
        string[] taps = { "till", "plant beet", "water" };
        foreach (string tap in taps)
        {
            map.Plot.OnMouseDown();
            Host.Run(1, 0.1f);
            Print("tap: " + tap);
        }

        int hour = map.Clock.hours;
        while (map.Clock.hours != 22)
        {
            Host.Run(1, 0.1f);
            if (map.Clock.hours != hour && map.Clock.hours % 4 == 0)
            {
                Print("the day goes on");
            }
            hour = map.Clock.hours;
        }
        map.Bed.SleepBTN();
        Print("Sleep pressed");
        Host.Run(30, 0.1f);
        Print("the next morning, Map loaded again");
        foreach (Exception e in Host.errors)
        {
            Console.WriteLine("error: " + e.Message);
        }
    }
}
