/*
 * Shows and flips the same "sound" preference the sound manager reads: every frame the button
 * sprite follows the stored value, and sound_Btn toggles it between 0 (on) and 1 (off).
 */
using UnityEngine;
using UnityEngine.UI;

public class soundBtn : MonoBehaviour
{

    public Sprite sound_on, sound_off;
    public Button sound;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            sound.GetComponent<Image>().sprite = sound_on;
        }
        else
        {
            sound.GetComponent<Image>().sprite = sound_off;
        }
    }
    public void sound_Btn()
    {
        // A missing key reads as 0, so the first press turns sound off.
        int soundSetting = PlayerPrefs.GetInt("sound");

        if (soundSetting == 0)
        {
            soundSetting = 1;
        }
        else
        {
            soundSetting = 0;
        }

        PlayerPrefs.SetInt("sound", soundSetting);
    }
}
