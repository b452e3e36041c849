/*
 * Drives the mortgage, redeem and trade buttons for the selected player and recolours the board
 * when one of them is pressed. Outside dual play, while player index 0 is selected, Update scans
 * the shared ownership and mortgage arrays in playerMoving every frame and sets each button's
 * interactable state and sprite. Each handler opens its own panel, locks the other two buttons
 * with their disabled sprites, then walks the 36 board tiles named "c0" to "c35", painting
 * selectable ones white and dimming the rest gray while leaving red tiles alone. doneBtn hands the
 * turn on through MainPlayerMove.swapTurn.
 */
using UnityEngine;
using UnityEngine.UI;

public class TMRPanelMAnager : MonoBehaviour
{
	public GameObject MortgagePanel;
	public GameObject RedeemPanel;
	public GameObject TradePanel;

	/// <summary>
	/// Scratch reference to the tile found on each loop pass; it holds nothing between calls.
	/// </summary>
	private GameObject highlightedGM;
	private GameObject un_highlightedGM;
	/// <summary>
	/// Played at the start of each panel-opening handler.
	/// </summary>
	public AudioSource btn_click;
	/// <summary>
	/// tradableCities, mortgageableCities and redeemableCities are used as flags, not counts: each
	/// loop stops at its first match, so each value is only ever 0 or 1.
	/// </summary>
	public static int tradableCities = 0,mortgageableCities = 0,redeemableCities = 0;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // In dual play this method does nothing, so the flags keep their last values and the
        // buttons are left as they are.
        if (!MainMenu.isPlayingTypeDual)
		{
			// Reset every frame so a flag set earlier does not stay on after a city changes hands
			// or is redeemed.
			tradableCities = 0;
			mortgageableCities = 0;
			redeemableCities = 0;

			// Only player index 0 is evaluated; for any other selected index the buttons are not
			// updated here.
			if (RollDice.playerSelected == 0)
			{
				// mortgageableCities is set when player 1 owns at least one city that is not
				// mortgaged, which enables mortgaging.
				for (int i = 0; i < 36; i++)
				{
					if (playerMoving.Player1City[i] && !playerMoving.mortCity[i])
					{
						mortgageableCities++;
						break;
					}
				}
				for (int i = 0; i < playerMoving.Player1City.Length; i++)
				{

					// tradableCities is set when the other player owns any city, which enables
					// trading; the loop takes its bound from Player1City's length, so Player2City
					// must be at least that long.
					if (playerMoving.Player2City[i])
					{
						tradableCities++;
						break;
					}
				}

				for (int i = 0; i < playerMoving.mortCity.Length; i++)
				{

					// redeemableCities is set when at least one city is mortgaged, which enables
					// redeeming.
					if (playerMoving.mortCity[i])
					{
						redeemableCities++;
						break;
					}
				}

				// Each button gets both its interactable state and a matching sprite so the look
				// and clickability agree; e.g. if player 1 owns city 3 unmortgaged,
				// mortgageableCities becomes 1 and the mortgage button is enabled.
				if (mortgageableCities > 0)
				{
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.interactable = true;
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().mortgageEnable;
				}
				else
				{
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.interactable = false;
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().mortgageDisable;
				}

				if (tradableCities > 0)
				{
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.interactable = true;
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().tradeEnable;
				}
				else
				{
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.interactable = false;
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().tradeDisable;
				}

				if (redeemableCities > 0)
				{
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.interactable = true;
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().redeemEnable;
				}
				else
				{
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.interactable = false;
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().redeemDisable;
				}

			}
		}
    }

	/// <summary>
	/// Opens the mortgage panel, then marks the selected player's unmortgaged cities white and dims
	/// every other tile gray.
	/// </summary>
	public void mortBtn()
	{
		btn_click.Play();
		MortgagePanel.SetActive(true);
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.interactable = false;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.interactable = false;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().tradeDisable;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().redeemDisable;
		// Tiles are looked up by name each time; GameObject.Find returns null for a missing name,
		// so every tile from "c0" to "c35" must exist for the GetComponent calls below.
		for (int i = 0; i < 36; i++)
        {
			highlightedGM = GameObject.Find("Cube (" + i + ")");
			highlightedGM = GameObject.Find("c" + i);
            if (RollDice.playerSelected == 0)
            {
				// Player index 0 is tested against Player1City and mortCity; any other index uses
				// Player2City and player2Mort_city.
				if (playerMoving.Player1City[i] && !playerMoving.mortCity[i])
				{
					Debug.Log(i);
					highlightedGM.GetComponent<MeshRenderer>().material.color = Color.white;
				}
                else
                {
					// Red tiles keep their colour through the gray dimming, so that marking
					// survives opening this panel.
					if (highlightedGM.GetComponent<MeshRenderer>().material.color != Color.red)
                    {
						highlightedGM.GetComponent<MeshRenderer>().material.color = Color.gray;

					}
				}
			}
            else
            {
				if (playerMoving.Player2City[i] && !playerMoving.player2Mort_city[i])
				{
					Debug.Log(i);
					highlightedGM.GetComponent<MeshRenderer>().material.color = Color.white;
				}
				else
				{
					if (highlightedGM.GetComponent<MeshRenderer>().material.color != Color.red)
					{
						highlightedGM.GetComponent<MeshRenderer>().material.color = Color.gray;

					}
				}
			}
			
		}
	}

	/// <summary>
	/// Opens the redeem panel and grays every tile that neither player has mortgaged; mortgaged
	/// tiles keep their current colour and so stand out.
	/// </summary>
	public void redeemBtn()
	{
		btn_click.Play();
		RedeemPanel.SetActive(true);
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.interactable = false;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.interactable = false;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().tradeDisable;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().mortgageDisable;

		for (int i = 0; i < 36; i++)
		{
			highlightedGM = GameObject.Find("Cube (" + i + ")");
			highlightedGM = GameObject.Find("c" + i);
			if (RollDice.playerSelected == 0)
			{
				// Both branches apply the same test, so the result does not depend on which player
				// is selected; e.g. a tile mortgaged only by player 2 is left ungrayed even for
				// player 1.
				if (!playerMoving.mortCity[i] && !playerMoving.player2Mort_city[i])
				{

					highlightedGM.GetComponent<MeshRenderer>().material.color = Color.gray;

				}

			}
			else
			{
				if (!playerMoving.player2Mort_city[i] && !playerMoving.mortCity[i])
				{
					highlightedGM.GetComponent<MeshRenderer>().material.color = Color.gray;


				}
			}

		}
	}

	/// <summary>
	/// Opens the trade panel, then highlights in white the cities set in playerMoving.city but not
	/// owned by the selected player and grays the rest.
	/// </summary>
	public void tradeBtn()
	{
		btn_click.Play();
		TradePanel.SetActive(true);
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.interactable = false;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.interactable = false;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().mortgageDisable;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().redeemDisable;
		for (int i = 0; i < 36; i++)
        {
			highlightedGM = GameObject.Find("Cube (" + i + ")");
			highlightedGM = GameObject.Find("c" + i);

			if (RollDice.playerSelected == 0)
			{
				// For player index 0, a tile with city[i] true and Player1City[i] false turns
				// white, while a tile player 1 owns turns gray; red tiles are skipped either way.
				if (playerMoving.city[i] && !playerMoving.Player1City[i])
                {
					Debug.Log(i);
                    if (highlightedGM.GetComponent<MeshRenderer>().material.color != Color.red)
                    {
						highlightedGM.GetComponent<MeshRenderer>().material.color = Color.white;

					}
						
				}
                else
                {
					if (highlightedGM.GetComponent<MeshRenderer>().material.color != Color.red)
					{
						highlightedGM.GetComponent<MeshRenderer>().material.color = Color.gray;

					}
				}
			}
			else
			{
				if (playerMoving.city[i] && !playerMoving.Player2City[i])
				{
                    Debug.Log(i);
                    if (highlightedGM.GetComponent<MeshRenderer>().material.color != Color.red)
                    {
						highlightedGM.GetComponent<MeshRenderer>().material.color = Color.white;

					}
						
				}
                else
                {
					if (highlightedGM.GetComponent<MeshRenderer>().material.color != Color.red)
					{
						highlightedGM.GetComponent<MeshRenderer>().material.color = Color.gray;

					}
				}
			}

		}
	}

	/// <summary>
	/// Ends the turn; Find returns null if no active object is named "Player", and the GetComponent
	/// call would then throw.
	/// </summary>
	public void doneBtn()
    {
        GameObject.Find("Player").GetComponent<MainPlayerMove>().swapTurn();
    }
}
