/*
 * Runs Program.Main with click words as its arguments, then checks the console text it printed and
 * the PlayerPrefs.txt file it saved. Each test may seed coins or unlock flags with
 * PlayerPrefs.SetInt first. run captures all that Main writes, and saved reads the key=value lines
 * back. The expected strings come from the stubs and from Main: the click sound prints "Sound:
 * click played", LoadLevel prints the level index, and Main ends by printing coins and button
 * states.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/* Each test starts the program as it starts itself, with the click words, and reads what it leaves. */
public class MenuTests {

    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every test and empties both
    /// the in-memory preferences and the file. The stub's list of GameObjects is never cleared, and
    /// Find picks the newest active object of a name.
    /// </summary>
    public MenuTests()
    {
        PlayerPrefs.DeleteAll();
    }

    static string run(params string[] clicks)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main(clicks);
        return output.ToString();
    }

    static string[] saved()
    {
        return File.ReadAllLines("PlayerPrefs.txt");
    }

    [Theory]
    [InlineData("1", 1)]
    [InlineData("0", 2)]
    public void modeSelectedStoresTheModeAndLoadsTheGame(string number, int mode)
    {
        string output = run("mode", number);

        // The inline data expect the number 0 to be stored as mode 2, and 1 as mode 1.
        Assert.Contains("modeSelected=" + mode, saved());
        Assert.Contains("Sound: click played", output);
        Assert.Contains("Level loaded: 3", output);
    }

    [Theory]
    [InlineData("mode-back")]
    [InlineData("weather-back")]
    public void backLoadsTheMenu(string click)
    {
        string output = run(click);

        Assert.Contains("Sound: click played", output);
        Assert.Contains("Level loaded: 1", output);
    }

    [Fact]
    public void weatherScreenShowsSavedCoinsAndUnlocks()
    {
        // Not written to the file: DeleteAll left an in-memory dictionary, and the run reads that
        // same dictionary.
        PlayerPrefs.SetInt("ourCoins", 70);
        PlayerPrefs.SetInt("weather3Unlocked", 1);

        string output = run();

        Assert.Contains("Coins: 70", output);
        Assert.Contains("Rainy purchase button shown: True", output);
        Assert.Contains("Rainy button enabled: False", output);
        Assert.Contains("Snowy purchase button shown: False", output);
        Assert.Contains("Snowy button enabled: True", output);
    }

    [Fact]
    public void weatherClickedStoresTheWeatherAndLoadsTheGame()
    {
        string output = run("weather", "3");

        Assert.Contains("weatherSelected=3", saved());
        Assert.Contains("Sound: click played", output);
        Assert.Contains("Level loaded: 3", output);
    }

    [Theory]
    [InlineData("rainy", "Rainy", "weather2Unlocked")]
    [InlineData("snowy", "Snowy", "weather3Unlocked")]
    public void purchaseTakesThePriceOnlyWhenTheCoinsCoverIt(string click, string weather, string unlockKey)
    {
        PlayerPrefs.SetInt("ourCoins", 99);
        string refused = run(click);

        Assert.Contains("Sound: click played", refused);
        Assert.Contains("ERROR: You have not enough coins to purchase this item.", refused);
        Assert.Contains("Coins: 99", refused);
        Assert.Contains(weather + " purchase button shown: True", refused);
        Assert.Equal(0, PlayerPrefs.GetInt(unlockKey));

        // Same test, with no reset: the refused run kept 99 coins and left the unlock key at 0.
        // Now 100 coins minus the price of 100 should leave 0 and set the key to 1.
        PlayerPrefs.SetInt("ourCoins", 100);
        string bought = run(click);

        Assert.Contains("Coins: 0", bought);
        Assert.Contains(weather + " purchase button shown: False", bought);
        Assert.Contains(weather + " button enabled: True", bought);
        Assert.Contains("ourCoins=0", saved());
        Assert.Contains(unlockKey + "=1", saved());
    }
}
