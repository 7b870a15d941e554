/* Does the engine's part: builds what the scenes hold, starts them and clicks the buttons named on the command line. */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program {

    public static void Main(string[] args)
    {
        // SoundManager.playSound takes the AudioSource from its own object, so both components
        // must sit on this one GameObject; without the AudioSource, the stub's GetComponent gives
        // null and Play throws.
        GameObject soundManager = new GameObject("SoundManager");
        soundManager.AddComponent<AudioSource>();
        soundManager.AddComponent<SoundManager>();

        /* The weather screen, with its inspector fields set as the scene has them. */
        SelectWeather selectWeather = new GameObject("ScriptManager").AddComponent<SelectWeather>();
        // Price of one weather: with 100, the tests expect 99 coins to be refused and 100 coins to
        // buy it and leave 0.
        selectWeather.coinsRequiredToUnlocked = 100;
        selectWeather.ourCoins = new GameObject("OurCoins").AddComponent<Text>();
        // The printouts at the end treat weather2Button and purchaseButton_weather1 as rainy, and
        // weather3Button and purchaseButton_weather2 as snowy.
        selectWeather.weather2Button = lockedButton("Weather2Button");
        selectWeather.weather3Button = lockedButton("Weather3Button");
        selectWeather.purchaseButton_weather1 = new GameObject("PurchaseButton_weather1");
        selectWeather.purchaseButton_weather2 = new GameObject("PurchaseButton_weather2");
        SelectWeatherUIManager weatherUI = new GameObject("SelectWeatherUIManager").AddComponent<SelectWeatherUIManager>();
        weatherUI.scriptManager = selectWeather.gameObject;
        ModeUIManager modeUI = new GameObject("ModeUIManager").AddComponent<ModeUIManager>();

        // Start is non-public, so it is invoked by reflection, once, after every field above is
        // set and before any click; the clicks then act on the coins and unlocks it has loaded.
        typeof(SelectWeather).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(selectWeather, null);

        // Words are handled left to right, and "mode" and "weather" take the next word as a number
        // through ++i, so "mode 1 weather-back" calls modeSelected(1) then backClicked. A missing
        // number throws IndexOutOfRangeException, a non-number throws FormatException, and unknown
        // words are skipped.
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "mode": modeUI.modeSelected(int.Parse(args[++i])); break;
                case "mode-back": modeUI.backClicked(); break;
                case "weather": weatherUI.weatherClicked(int.Parse(args[++i])); break;
                case "rainy": weatherUI.rainyUnlockClicked(); break;
                case "snowy": weatherUI.snowyUnlockClicked(); break;
                case "weather-back": weatherUI.backClicked(); break;
            }
        }

        Console.WriteLine("Coins: " + selectWeather.ourCoins.text);
        Console.WriteLine("Rainy purchase button shown: " + selectWeather.purchaseButton_weather1.activeSelf);
        Console.WriteLine("Snowy purchase button shown: " + selectWeather.purchaseButton_weather2.activeSelf);
        Console.WriteLine("Rainy button enabled: " + selectWeather.weather2Button.GetComponent<Button>().enabled);
        Console.WriteLine("Snowy button enabled: " + selectWeather.weather3Button.GetComponent<Button>().enabled);
    }

    /*
     * A weather button that stays disabled until its weather is bought.
     */
    static GameObject lockedButton(string name)
    {
        GameObject button = new GameObject(name);
        // Behaviour.enabled starts true, so the button is switched off here.
        button.AddComponent<Button>().enabled = false;
        return button;
    }
}
