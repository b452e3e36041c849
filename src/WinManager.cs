/*
 * Leaves the win screen: cancel shows a full-screen ad, plays the click sound, resets saved money
 * and board ownership, then loads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class WinManager : MonoBehaviour
{
    public GameObject winner_panel;
    public string[] tagName;
    public AudioSource btn_click;
	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// reset finds objects by name in the current scene, so it is called before LoadScene.
    /// </summary>
    public void cancel()
    {
        Admanager.Instance.ShowFacebookFullScreenAd();
        btn_click.Play();
        reset();
        SceneManager.LoadScene(0);
        winner_panel.SetActive(false);
    }
    public void reset()
    {
        PlayerPrefs.SetInt("PlayerMoney", 20000);
        PlayerPrefs.SetInt("Player2Money", 20000);
        PlayerPrefs.SetInt("Player2MoneyDual", 20000);
        RollDice.playerSelected = 0;
        // Covers board indices 0 to 35; each "c" and "Cube (" object in that range must exist or
        // Find returns null.
        for (int i = 0; i < 36; i++)
        {
            playerMoving.city[i] = false;
            playerMoving.mortCity[i] = false;
            playerMoving.Player1City[i] = false;
            playerMoving.Player2City[i] = false;
            playerMoving.player2Mort_city[i] = false;
            GameObject.Find("c" + i).tag = "Untagged";
            GameObject.Find("Cube (" + i + ")").tag = "Untagged";
           
        }
        for (int k = 0; k < 2; k++)
        {
            for (int j = 0; j < 26; j++)
            {
                // playerSelected was just set to 0, so marker names come from the first player's
                // 26 city points; tagName needs at least two entries.
                Destroy(GameObject.Find(tagName[k] + RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[j]));
            }
        }
       
            
    }
    
}
