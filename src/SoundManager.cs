using UnityEngine;

public class SoundManager : MonoBehaviour {

    /*
	 * Call this up to play the click sound of this object's audio source.
	 */
    public void playSound()
    {
        GetComponent<AudioSource>().Play();
    }
}
