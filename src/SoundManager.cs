/*
 * Keeps three audio sources in step with the stored "sound" preference, where 0 means full volume
 * and any other value mutes them; Start writes 0 when the key is absent, so sound starts on.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
	// All the sound that will be played
	public AudioSource click_btn, dice, move;

    private void Start()
    {
        if(!PlayerPrefs.HasKey("sound"))
        {
            PlayerPrefs.SetInt("sound", 0);
        }
    }


    private void Update()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            click_btn.volume = 1;
            dice.volume = 1;
            move.volume = 1;
        }
        else
        {
            click_btn.volume = 0;
            dice.volume = 0;
            move.volume = 0;
        }
    }
}
