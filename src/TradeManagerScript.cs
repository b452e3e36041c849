/*
 * Lets the selected player pick a city to trade for by clicking it on the board. On each left
 * click it raycasts from the mouse, compares the hit object's tag with a tagName prefix joined to
 * each of the first 26 cityPanelPoints entries, and on a match fills the offer panel with that
 * city's name and price. It also stores the price, prefix and city number in static fields
 * readable from other classes, and hides the trade panel. cancelBtn reverses the board dimming and
 * re-enables the mortgage and redeem buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class TradeManagerScript : MonoBehaviour
{

	/// <summary>
	/// Tag prefixes, one per player; a city's tag is a prefix followed by its city number, e.g.
	/// tagName[0] + 12 for city number 12.
	/// </summary>
	public string[] tagName;

	public GameObject tradePanel;

	public GameObject tradeOfferPanel;

	public Text tradeCityName;

	public Text tradeCityPrice;

	/// <summary>
	/// These three statics hold the last picked city's prefix, price and number; being static, they
	/// are shared by all instances and keep their values after this component is disabled.
	/// </summary>
	public static string otherPlayerNameForTradeCity;

	public static int original_price_value;

	public static int original_city_no;
	private GameObject highlightedGM;
	public AudioSource btn_click;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			// The raycast only hits objects with colliders, so clicks on empty space do nothing.
			if (Physics.Raycast(ray, out hitInfo))
			{
				if (MainMenu.isPlayingTypeDual)
				{
					if (RollDice.playerSelected == 0)
					{
						// Only the first 26 entries are checked, so cityPanelPoints, cityName and
						// PriceValue need at least 26 entries each.
						for (int i = 0; i < 26; i++)
						{
							if (hitInfo.transform.gameObject.tag == tagName[0] + RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i])
							{
								Debug.Log(hitInfo.transform.gameObject.tag);

								// While an offer is already showing, further matches are ignored,
								// so the stored values stay those of the first pick.
								if (!tradeOfferPanel.activeSelf)
								{
									tradeOfferPanel.SetActive(true);

									tradeCityName.text = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityName[i];
									// The price is shown after a rupee sign, e.g. a value of 3000
									// reads "₹3000".
									tradeCityPrice.text = "₹" + RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().PriceValue[i].ToString();

									original_price_value = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().PriceValue[i];
									otherPlayerNameForTradeCity = tagName[0];
									original_city_no = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i];
									tradePanel.SetActive(false);
								}
							}

						}

					}
					else
					{
						for (int i = 0; i < 26; i++)
						{
							if (hitInfo.transform.gameObject.tag == tagName[1] + RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i])
							{
								Debug.Log(hitInfo.transform.gameObject.tag);

								if (!tradeOfferPanel.activeSelf)
								{
									tradeOfferPanel.SetActive(true);

									tradeCityName.text = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityName[i];
									tradeCityPrice.text = "₹" + RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().PriceValue[i].ToString();

									original_price_value = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().PriceValue[i];
									otherPlayerNameForTradeCity = tagName[1];
									original_city_no = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i];
									tradePanel.SetActive(false);
								}
							}

						}
					}
				}
				else
				{
					// Outside dual play this loop runs once with item 0, so only tagName[0] tags
					// are matched.
					for (int item = 0; item < 1; item++)
					{
						for (int i = 0; i < 26; i++)
						{
							if (hitInfo.transform.gameObject.tag == tagName[item] + RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i])
							{
								Debug.Log(hitInfo.transform.gameObject.tag);

								if (!tradeOfferPanel.activeSelf)
								{
									tradeOfferPanel.SetActive(true);

									tradeCityName.text = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityName[i];
									tradeCityPrice.text = "₹" + RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().PriceValue[i].ToString();

									original_price_value = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().PriceValue[i];
									otherPlayerNameForTradeCity = tagName[item];
									original_city_no = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i];
									tradePanel.SetActive(false);
								}
							}

						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Turns dimmed gray tiles back to white, re-enables the mortgage and redeem buttons with their
	/// enabled sprites and closes the trade panel.
	/// </summary>
	public void cancelBtn()
	{
		btn_click.Play();
		for (int i = 0; i < 36; i++)
        {
			highlightedGM = GameObject.Find("Cube (" + i + ")");
			highlightedGM = GameObject.Find("c" + i);
			// In dual play every gray tile returns to white; otherwise a gray tile that player 2
			// has mortgaged stays gray.
			if (MainMenu.isPlayingTypeDual)
			{

				if (highlightedGM.GetComponent<MeshRenderer>().material.color == Color.gray)
				{
					highlightedGM.GetComponent<MeshRenderer>().material.color = Color.white;
				}

			}
            else
            {
				
                if (highlightedGM.GetComponent<MeshRenderer>().material.color == Color.gray && !playerMoving.player2Mort_city[i])
                {
					highlightedGM.GetComponent<MeshRenderer>().material.color = Color.white;
				}

            }
		}
		// Both buttons are enabled whatever the panel manager's flags say; outside dual play with
		// player index 0, its Update sets them again from the flags next frame.
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.interactable = true;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().redeemEnable;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.interactable = true;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().mortgageEnable;
		tradePanel.SetActive(false);
	}
}
