/*
 * Runs when the auction result panel's OK button is pressed: it shows a full-screen ad, plays a
 * click, hands the turn on, and closes the panel.
 */
using UnityEngine;

public class auctionOK : MonoBehaviour {
	
	public GameObject auctionWinPanel;
	public AudioSource btn_click;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void ok()
	{
		Admanager.Instance.ShowFacebookFullScreenAd();
		btn_click.Play();
		if (MainMenu.isPlayingTypeDual)
		{  
			if (RollDice.playerSelected == 0)
			{
				RollDice.playerArray[0].GetComponent<MainPlayerMove>().swapTurn();
			}
			else
			{
				RollDice.playerArray[1].GetComponent<MainPlayerMove>().swapTurn();
			}
		}
		else
		{
			// In single-player mode index 1 is the computer, so its turn ends through
			// enemyMovement.enemyTurnOver, which continues the computer's pending auction path.
			if (RollDice.playerSelected == 0)
			{
				RollDice.playerArray[0].GetComponent<MainPlayerMove>().swapTurn();
			}
			else
			{
				RollDice.playerArray[1].GetComponent<enemyMovement>().enemyTurnOver();
			}
		}
		auctionWinPanel.SetActive(false);
	}
}
