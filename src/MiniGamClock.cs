using UnityEngine;

public class MiniGamClock : MonoBehaviour
{
    public int mins;
    public int hours;

    string MinsString;
    string HoursString;

    /// <summary>
    /// One in-game minute passes every 0.6 real seconds, so an in-game hour takes 36 seconds.
    /// </summary>
    float timesh = 0.6f;

    bool corotineBool;
    bool loadshode;

    void Start()
    {
        // ذخیره سازی خشک و زمان بازی

        mins = PlayerPrefs.GetInt("Mins");

        // Hours only load once a save exists; a first run starts at 06:00, minutes at whatever is
        // stored, zero by default.
        if (PlayerPrefs.GetInt("avalinSaat") == 1)
        {
            hours = PlayerPrefs.GetInt("Hours");
        }
        else
        {
            hours = 6;
        }
    }


    void Update()
    {
        //همیشه زمان بازی روز شدار می شود
        if (timesh <= 0)
        {
            ClockChange();
            timesh = 0.6f;
        }
        else
        {
            timesh -= Time.deltaTime;
        }

        // The day counter goes up once per scene load when 05:59 is reached; loadshode is never
        // reset, so a second 05:59 in the same session is not counted.
        if (hours == 5 && mins == 59 && loadshode == false)
        {
            loadshode = true;
            PlayerPrefs.SetInt("Day", PlayerPrefs.GetInt("Day") + 1);
        }
    }


    public void ClockChange()
    {
        mins++;

        // Minute 60 rolls into the next hour, hour 24 wraps to 0, e.g. 23:59 becomes 00:00.
        if (mins == 60)
        {
            hours++;
            mins = 0;
        }

        if (hours == 24)
        {
            hours = 0;
        }

        //اگر تعداد دقیقه کوچکتر از ده باشد به زمان یک صفر اضافه می کند

        if (mins < 10)
        {
            MinsString = "0" + mins;
        }
        else
        {
            MinsString = "" + mins;
        }

        if (hours < 10)
        {
            HoursString = "0" + hours;
        }
        else
        {
            HoursString = "" + hours;
        }

        //اینجا که یعنی ذخیره سازی زمانی که بازیم در بیرون از بازی همچنان ادامه داریم

        PlayerPrefs.SetInt("Hours", hours);
        // Saved each tick so the clock resumes from the same time next session.
        PlayerPrefs.SetInt("Mins", mins);
        // Marks that a saved hour now exists for Start to use.
        PlayerPrefs.SetInt("avalinSaat", 1);
    }
}
