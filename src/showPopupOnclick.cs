/*
 * Opens a city's detail popup when a board object carrying a city component is clicked, but only
 * while no other game panel is open. On each left click it raycasts from the mouse and, on a city
 * hit, checks a chain of panels reached through the selected player's MainPlayerMove and
 * playerMoving, the trade, offer, auction and redeem managers, and the RollDice on the object
 * tagged "ui". showPopupCityOnClick is called only when every one of them is inactive.
 * closeShowPopup hides the popup and sets Time.timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class showPopupOnclick : MonoBehaviour
{
	public GameObject cityDetailShowPopup;
	private void Start()
	{
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo) )
			{
				// Objects without a city component are ignored, so clicks on other colliders never
				// open the popup.
				if (hitInfo.transform.gameObject.GetComponent<city>() != null)
				{
					// Each nested check must pass in order and the first active panel ends the
					// chain; e.g. an open trade panel blocks the popup even when every later panel
					// is closed. Each lookup is dereferenced directly, so every object on these
					// paths must exist.
					if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().TradeBtn.GetComponent<TMRPanelMAnager>().TradePanel.activeSelf)
					{
						if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().TradeBtn.GetComponent<TMRPanelMAnager>().MortgagePanel.activeSelf)
						{
							if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().TradeBtn.GetComponent<TMRPanelMAnager>().RedeemPanel.activeSelf)
							{
								// Checking the popup itself keeps a further click from reopening
								// it while it is showing.
								if (!cityDetailShowPopup.activeSelf)
								{
									if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanel.activeSelf)
									{
										if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RentPanel.activeSelf)
										{
											if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().income_CommunityPanel.activeSelf)
											{
												if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().HotelPanel.activeSelf)
												{
													if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().ParkingPanel.activeSelf)
													{
														if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().chancePanel.activeSelf)
														{
															if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().TradeBtn.GetComponent<TMRPanelMAnager>().TradePanel.GetComponent<TradeManagerScript>().tradeOfferPanel.activeSelf)
															{
																if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().TradeBtn.GetComponent<TMRPanelMAnager>().TradePanel.GetComponent<TradeManagerScript>().tradeOfferPanel.GetComponent<TradeOfferPanelManager>().tradeCompletedPanel.activeSelf)
																{
																	if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.activeSelf)
																	{
																		if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().AuctionPanel.GetComponent<AuctionManager>().auctionWinPanel.activeSelf)
																		{
																			if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().bidPriceLowPanel.activeSelf)
																			{
																				if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().JailPanel.activeSelf)
																				{
																					if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().playerMoneyless_panel.activeSelf)
																					{
																						if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().WinnerPanel.activeSelf)
																						{
																							if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().EXIT_Panel.activeSelf)
																							{
																								if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().OneRoundCompletedPopup.activeSelf)
																								{
																									// This check goes through the object tagged "ui"
																									// rather than the selected player;
																									// FindGameObjectWithTag returns null if no active
																									// object has that tag.
																									if (!GameObject.FindGameObjectWithTag("ui").GetComponent<RollDice>().getExtraCoinPanel.activeSelf)
																									{
																										if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().InternetCheckPopup.activeSelf)
																										{
																											if (!RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().TradeBtn.GetComponent<TMRPanelMAnager>().RedeemPanel.GetComponent<RedeemManagerScript>().PlayerRedeemMoneyLessPanel.activeSelf)
																											{
																												// Reached only when every panel above is closed.
																												hitInfo.transform.gameObject.GetComponent<city>().showPopupCityOnClick();
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}

				}
			}
		}
	}

	/// <summary>
	/// Sets game time back to normal speed with a time scale of 1 before hiding the popup.
	/// </summary>
	public void closeShowPopup()
	{
		Time.timeScale = 1;
		cityDetailShowPopup.SetActive(false);
	}
}
