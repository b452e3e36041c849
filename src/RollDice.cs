using UnityEngine;

/// <summary>
/// Sits on the object tagged "ui". When the board starts it sets up the two players, and the dice
/// button rolls for whichever player has the turn.
/// </summary>
public class RollDice : MonoBehaviour
{
	/// <summary>
	/// [0] is player 1; [1] is player 2 in a dual game and the computer otherwise.
	/// </summary>
	public static GameObject[] playerArray;
	public static int playerSelected;
	public static int diceNo;

	public GameObject player, player2, computer;
	public GameObject getExtraCoinPanel;
	public AudioSource dice;

	// Awake, so that the players are set before any script starts or updates.
	void Awake()
	{
		// The board holds both a second player and the computer; only the one this game needs stays.
		player2.SetActive(MainMenu.isPlayingTypeDual);
		computer.SetActive(!MainMenu.isPlayingTypeDual);
		playerArray = new GameObject[2];
		playerArray[0] = player;
		if (MainMenu.isPlayingTypeDual)
		{
			playerArray[1] = player2;
		}
		else
		{
			playerArray[1] = computer;
		}
		playerSelected = 0;
		// The computer carries enemyMovement, not MainPlayerMove, so its money gets the starting
		// balance here when the key is missing, as MainPlayerMove.Start does for the others.
		if (!PlayerPrefs.HasKey("Player2Money"))
		{
			PlayerPrefs.SetInt("Player2Money", 20000);
		}
	}

	public void dice_roll()
	{
		diceNo = Random.Range(1, 7);
		dice.Play();
		playerArray[playerSelected].GetComponent<playerMoving>().diceBtn.gameObject.SetActive(false);
		playerArray[playerSelected].GetComponent<playerMoving>().movePlayer();
	}
}
