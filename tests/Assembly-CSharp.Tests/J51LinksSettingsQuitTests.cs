/*
 * Checks the link, rating, quality, frame-rate and quit helpers against Application and
 * QualitySettings state. Making FPS is expected to set a 60 fps target straight away.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J51LinksSettingsQuitTests : GameTest
{
    [Fact]
    public void LinksSettingsQuit()
    {
        var links = Make<instaLink>();
        var rate = Make<stars>();
        var quality = Make<res>();
        var quit = Make<exit>();
        Make<FPS>();
        var counter = Make<ShowFps>(c => c.gameObject.AddComponent<Text>());
        Assert.Equal(60, Application.targetFrameRate);

        links.Youtube();
        Assert.StartsWith("https://www.youtube.com/", Application.openedURL);
        links.instaLinkk();
        Assert.StartsWith("instagram://user?username=", Application.openedURL);
        rate.markets();
        Assert.StartsWith("market://details?id=", Application.openedURL);
        quality.SetYkDahom();
        Assert.Equal(0.1f, QualitySettings.resolutionScalingFixedDPIFactor);
        quality.SetNim();
        Assert.Equal(0.5f, QualitySettings.resolutionScalingFixedDPIFactor);
        // The time scale is zeroed first, so a "20 fps" reading, one over the 0.05-second step,
        // shows that the counter ignores scaled time.
        Time.timeScale = 0;
        Host.Run(1, 0.05f);
        Assert.Equal("20 fps", counter.GetComponent<Text>().text);
        Assert.False(Application.quitRequested);
        quit.exiting();
        Assert.True(Application.quitRequested);
    }
}
