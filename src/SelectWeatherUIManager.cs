using UnityEngine;

public class SelectWeatherUIManager : MonoBehaviour {

    /*
	 * Our Game Objects.
	 */
	public GameObject scriptManager;

    /*
	 * Call this up when user wants to select a weather.
	 */
    public void weatherClicked(int number)
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

        // set weather number
        PlayerPrefs.SetInt("weatherSelected", number);
        // Any number is stored as given. Locked weathers are kept out only by their buttons being
        // disabled in SelectWeather.
        PlayerPrefs.Save();

        Application.LoadLevel(3);
    }

    /*
     * User wants to purchase rainy weather.
     */
    public void rainyUnlockClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        // 2 and 3 are the only numbers purchaseWeather acts on. The sound plays even if the
        // purchase fails.
        scriptManager.GetComponent<SelectWeather>().purchaseWeather(2);
    }

    /*
     * User wants to purchase snowy weather.
     */
    public void snowyUnlockClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        scriptManager.GetComponent<SelectWeather>().purchaseWeather(3);
    }

    /*
	 * Call this up when the back button is clicked.
	 */
    public void backClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        Application.LoadLevel(1);
    }
}
