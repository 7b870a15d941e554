/*
 * Shows the saved coin balance and lets the player spend coins to unlock two extra weather
 * options. Unlock flags and the balance live in PlayerPrefs, so they persist between scenes. Start
 * restores the unlocked state from those flags. purchaseWeather checks the balance, saves the flag
 * and updates the buttons, then consumeCoins deducts the cost and refreshes the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectWeather : MonoBehaviour {

    /* Game Objects */
	public int coinsRequiredToUnlocked;
    public Text ourCoins;
    public GameObject weather2Button;
    public GameObject weather3Button;
    /// <summary>
    /// purchaseButton_weather1 hides when weather2 is unlocked, and purchaseButton_weather2 when
    /// weather3 is, so each index is one below its weather number.
    /// </summary>
    public GameObject purchaseButton_weather1;
    public GameObject purchaseButton_weather2;

    /*
     * Start this scene
     */
	void Start()
    {
        updateOurCoins();

        // update purchase button
        if ( PlayerPrefs.GetInt("weather2Unlocked") == 1)
        {
            // Only a flag of 1 counts as unlocked; a key never set reads as 0 and leaves the
            // button as the scene set it.
            purchaseButton_weather1.SetActive(false);
            weather2Button.GetComponent<Button>().enabled = true;
        }

        if ( PlayerPrefs.GetInt("weather3Unlocked") == 1)
        {
            purchaseButton_weather2.SetActive(false);
            weather3Button.GetComponent<Button>().enabled = true;
        }
    }

    /*
     * Consume coins.
     */
    void consumeCoins()
    {
        int coins = PlayerPrefs.GetInt("ourCoins");
        // Rereads the stored balance rather than the label, e.g. 150 stored with a cost of 100
        // saves and shows 50.
        coins -= coinsRequiredToUnlocked;
        PlayerPrefs.SetInt("ourCoins", coins);
        PlayerPrefs.Save();
        ourCoins.text = "" + coins;
    }

    /*
     * Update our coins.
     */
    void updateOurCoins()
    {
        int coins = PlayerPrefs.GetInt("ourCoins");
        ourCoins.text = "" + coins;
    }

    /*
     * Purchase weather
     */
    public void purchaseWeather(int number)
    {
        // 2 unlocks weather2 and 3 unlocks weather3; any other number does nothing.
        switch(number)
        {
            case 2:
                // purchase rainy weather
                if (PlayerPrefs.GetInt("ourCoins") >= coinsRequiredToUnlocked)
                {
                    PlayerPrefs.SetInt("weather2Unlocked", 1);
                    PlayerPrefs.Save();
                    purchaseButton_weather1.SetActive(false);
                    weather2Button.GetComponent<Button>().enabled = true;
                    consumeCoins();
                }
                else
                {
                    // When the balance is below the cost, nothing is saved and the buttons stay as
                    // they are.
                    AndroidMessage.Create("ERROR", "You have not enough coins to purchase this item.");
                }
                break;
            case 3:
                // purchase snowy weather
                if (PlayerPrefs.GetInt("ourCoins") >= coinsRequiredToUnlocked)
                {
                    PlayerPrefs.SetInt("weather3Unlocked", 1);
                    PlayerPrefs.Save();
                    purchaseButton_weather2.SetActive(false);
                    weather3Button.GetComponent<Button>().enabled = true;
                    consumeCoins();
                }
                else
                {
                    AndroidMessage.Create("ERROR", "You have not enough coins to purchase this item.");
                }
                break;
        }
    }

}
