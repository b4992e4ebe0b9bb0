/*
 * Plays the two coin games against the Coin value in PlayerPrefs. Hack charges 250 per round and
 * pays 500 for the first code and 1000 for the second. MakeHack sets how many heart objects count
 * wrong guesses, and GuessUntilRight solves a code by bisection. LuckySpin charges 100 and pays
 * what Won computes from the three stopped reels, so spin results need not be fixed.
 */
using UnityEngine;
using Xunit;

public class J45CodeGuessAndLuckySpinTests : GameTest
{
    static Hack MakeHack(int hearts)
    {
        var hack = Make<Hack>();
        hack.hearts = new GameObject[hearts];
        for (int i = 0; i < hearts; i++)
        {
            hack.hearts[i] = new GameObject("heart" + i);
        }
        return hack;
    }

    /// <summary>Guesses as a player does, halving the range on each "&gt;" or "&lt;".</summary>
    static int GuessUntilRight(Hack hack)
    {
        // The search assumes a two-digit code from 1 to 98. Each guess is entered as its tens
        // digit and then its units digit, so 49 is entered as 4 and 9.
        int low = 1, high = 98, wrong = 0;
        while (true)
        {
            int guess = (low + high) / 2;
            hack.EnterNum(guess / 10);
            hack.EnterNum(guess % 10);
            hack.check();
            if (hack.result.text == "=")
            {
                return wrong;
            }
            wrong++;
            // A ">" means the guess is above the code, so the upper bound drops below it.
            // Otherwise the lower bound rises past it.
            if (hack.result.text == ">")
            {
                high = guess - 1;
            }
            else
            {
                low = guess + 1;
            }
        }
    }

    /// <summary>What the stopped reels pay: 300 for any pair, and the prize as well for three of a kind.</summary>
    static int Won(LuckySpin spin, int prize)
    {
        int a = int.Parse(spin.num1.text), b = int.Parse(spin.num2.text), c = int.Parse(spin.num3.text);
        // A triple also counts as a pair. Reels 7, 7, 7 with a prize of 1050 pay 1350, 7, 7, 2 pay
        // 300, and 1, 2, 3 pay 0.
        return (a == b || a == c || b == c ? 300 : 0) + (a == b && b == c ? prize : 0);
    }

    [Fact]
    public void CodeGuessAndLuckySpin()
    {
        PlayerPrefs.SetInt("Coin", 1000);
        Hack hack = MakeHack(7);
        Host.Run(1, 0.1f);

        hack.startBtn();
        Assert.Equal(750, PlayerPrefs.GetInt("Coin"));
        int wrong = GuessUntilRight(hack);
        Assert.Equal("+500", hack.moneyTxt.text);
        // Each wrong guess costs a heart out of the 7, and the count is capped at 7. For example,
        // 3 wrong guesses leave 5 lit and 1 wrong leaves 7.
        Assert.Equal(System.Math.Min(7, 8 - wrong), System.Array.FindAll(hack.hearts, h => h.activeSelf).Length);
        GuessUntilRight(hack);
        Assert.Equal("+1000", hack.moneyTxt.text);
        hack.Collect();
        // Collect adds the 1000 won to the 750 left after the entry fee, giving 1750.
        Assert.Equal(1750, PlayerPrefs.GetInt("Coin"));

        var spin = Make<LuckySpin>();
        Host.Run(1, 0.1f);
        spin.startSpin();
        Assert.Equal(1650, PlayerPrefs.GetInt("Coin"));
        Assert.Equal(1050, PlayerPrefs.GetInt("SpinPrize"));
        Host.Run(10, 0.1f);
        Assert.True(spin.stopBtn.interactable);
        spin.stopSpin();
        Host.Run(15, 0.1f);
        // The spin cost 100, leaving 1650, and the saved prize of 1050 is what a triple adds.
        Assert.Equal(1650 + Won(spin, 1050), PlayerPrefs.GetInt("Coin"));
        Assert.True(spin.startBtn.interactable);
    }

    [Fact]
    public void CodeRoundsAndSpinsSpendAndPayTheSavedCoins()
    {
        PlayerPrefs.SetInt("Coin", 2300);
        Hack hack = MakeHack(7);
        var spin = Make<LuckySpin>();
        Host.Run(1, 0.1f);
        hack.startBtn();
        GuessUntilRight(hack);
        hack.Collect();
        // 2300 minus the 250 fee plus the first code's 500 gives 2550. The spin then takes that to
        // 2450 before any win.
        Assert.Equal(2550, PlayerPrefs.GetInt("Coin"));

        spin.startSpin();
        Host.Run(10, 0.1f);
        spin.stopSpin();
        Host.Run(15, 0.1f);
        int afterSpin = 2450 + Won(spin, 1050);
        Assert.Equal(afterSpin, PlayerPrefs.GetInt("Coin"));

        hack.startBtn();
        Assert.Equal(afterSpin - 250, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("Coin: " + (afterSpin - 250), hack.coin1.text);
        spin.startSpin();
        Assert.Equal(afterSpin - 350, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("Coin: " + (afterSpin - 350), spin.money.text);
    }

    [Fact]
    public void LosingEveryHeartShowsTheAnswerAndCollectsNothing()
    {
        PlayerPrefs.SetInt("Coin", 300);
        Hack hack = MakeHack(1);
        Host.Run(1, 0.1f);
        hack.loseScreen.SetActive(false);
        hack.startBtn();
        // With one heart, a single wrong guess ends the round. 99 lies above the helper's search
        // range.
        hack.EnterNum(9);
        hack.EnterNum(9);
        hack.check();
        Assert.True(hack.loseScreen.activeSelf);
        Assert.NotEqual("", hack.answer.text);
        hack.Collect();
        // Nothing is collected after a loss, so only the fee is gone: 300 - 250 = 50. A new round
        // is refused because 50 is below the 250 fee.
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));

        hack.startBtn();
        Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
    }

    [Fact]
    public void SpinNeedsAHundredCoins()
    {
        PlayerPrefs.SetInt("Coin", 99);
        var spin = Make<LuckySpin>();
        Host.Run(1, 0.1f);
        spin.startSpin();
        Assert.Equal(99, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("Prize: 1000", spin.prizeTxt.text);
    }
}
