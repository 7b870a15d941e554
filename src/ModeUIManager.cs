using UnityEngine;

public class ModeUIManager : MonoBehaviour {

    /*
	 * Call this up when user wants to select a mode.
	 */
    public void modeSelected(int number)
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

        // Any number other than 1 is stored as mode 2, so 0 or 3 also become mode 2.
        if (number == 1)
        {
            PlayerPrefs.SetInt("modeSelected", 1);
            // Save writes the choice to disk before the next scene loads.
            PlayerPrefs.Save();
            Application.LoadLevel(3);
        }
        else
        {
            PlayerPrefs.SetInt("modeSelected", 2);
            PlayerPrefs.Save();
            Application.LoadLevel(3);
        }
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
