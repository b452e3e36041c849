/*
 * Drives the computer opponent in single-player games: check runs checkComputerCondition only
 * while player index 1 is selected, and that method resolves the computer's landing. Money lives
 * in PlayerPrefs under "Player2Money" (and "PlayerMoney" for player 1); each change is read,
 * adjusted, written back and echoed into a price label. A negative balance first forces a mortgage
 * or a loss; otherwise tax, chance, jail, parking, hotel and city squares apply their effects.
 * Most paths end in enemyTurnOver, which waits two seconds, hides panels and starts CamSwap;
 * chance, jail and auction paths hand off differently.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Fields not declared here, such as city, cityPanelPoints, PriceValue and the panels and labels,
/// come from the playerMoving base class.
/// </summary>
public class enemyMovement : playerMoving {

	public GameObject ComputerMortPanel;

	public int enemyNo;
	/// <summary>
	/// Last random jail choice, 1 or 2.
	/// </summary>
	public int jailNo;
	/// <summary>
	/// Square index being mortgaged in the negative-balance branch.
	/// </summary>
	public int cityNo2;

	public Material playerMat2;
	public Material playerMat3;
	public Material playerMat4;
	public GameObject buy_btn;
	public GameObject auction_btn;

    /// <summary>
    /// Read from the "lang" PlayerPrefs key on each check; 1 selects the English strings, any other
    /// value the alternative-language strings.
    /// </summary>
    private int langNo;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Resolves one computer landing. Balances and language are read fresh from PlayerPrefs each
	/// call, so values written by other scripts, such as langSelected, are seen here.
	/// </summary>
	void checkComputerCondition()
	{
		langNo = PlayerPrefs.GetInt("lang");

		int playerMoney = PlayerPrefs.GetInt("Player2Money");
        int mortgagedCities;

		int player2totalCities=0;
		// A negative balance takes priority: the landed square's own effect is not applied on this
		// call.
		if(playerMoney < 0)
		{	
			Debug.Log("player 2 money is less 0");
			mortgagedCities = 0;
			// Counts squares flagged mortgaged for player 2 across the 36 board indices, then
			// owned squares; their difference is how many squares remain to mortgage.
			for (int j = 0; j < 36; j++)
			{
				if(player2Mort_city[j]== true)
				{
					mortgagedCities+=1;
				}
			}
			for (int j = 0; j < 36; j++)
			{
					if(Player2City[j]== true)
				{
					player2totalCities++;
				}
				
			}
           
			int unmortgagedCities=player2totalCities-mortgagedCities;
			// With nothing left to mortgage the computer loses and player 1 is shown as winner;
			// this branch starts no turn hand-off.
			if(unmortgagedCities<=0)
			{
					Debug.Log("Computer Lose:");
					WinnerPanel.SetActive(true);
                    if(langNo == 1)
                    {
                        WinningPlayerNameTxt.text = "PLAYER - 1";
                    }
                    else
                    {
                        WinningPlayerNameTxt.text = "ç¹ÜæÇ¸è 1";
                    }
					
			}
			else
			{
                // The first owned, unmortgaged square in index order is mortgaged, and the break
                // stops the search there, so at most one square is mortgaged per call and the
                // balance can stay negative. Example: balance -300 plus mortgage value 400 leaves
                // 100.
                ComputerMortPanel.SetActive(true);
				for(int j=0;j<36;j++)
				{
					if(Player2City[j]== true)
					{
						if (player2Mort_city[j]== false)
						{		
							Debug.Log("player 2 buyed city:"+j);
							cityNo2=j;
							// Maps the square index back to its entry among the 26 city-panel
							// entries, because MortgageValue is indexed by entry, not by square.
							for(int k=0;k<26;k++)
							{
								if(RollDice.playerArray[1].GetComponent<playerMoving>().cityPanelPoints[k] == cityNo2)
								{
									Debug.Log("j:"+k);
									playerMoney =playerMoney + RollDice.playerArray[1].GetComponent<playerMoving>().MortgageValue[k];
									PlayerPrefs.SetInt("Player2Money",playerMoney);
									player2Price.text = "₹ " + playerMoney.ToString () + "/-";
									player2Mort_city[cityNo2]=true;
									// Greys the board object named "c" plus the square index; an
									// active object with that name must exist, or GetComponent is
									// called on null.
									GameObject.Find ("c"+cityNo2).GetComponent<MeshRenderer> ().material.color = Color.gray;
									Debug.Log ("------------------>>>>>>>>>temp2:"+playerMoney);
									mortgagedCities-=1;
								}
                                
							}
							
							break;
						}
					}
				}
				// The turn ends after mortgaging, without resolving the landed square.
				enemyTurnOver();
			}

		}
		else
		{
                int tempPlayer2Money = PlayerPrefs.GetInt("Player2Money");
				// Squares 5 and 31 charge 500 as income tax, 16 and 29 charge 500 as community
				// chest tax, 18 charges 200 and 27 charges 500. Each shows its panel and ends the
				// turn. A deduction can take the balance below zero, which the next call handles
				// through the mortgage branch.
				if(RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 5 ||RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 31)
				{
                    tempPlayer2Money = tempPlayer2Money - 500;
                    Debug.Log("player 2 price:"+tempPlayer2Money);
					PlayerPrefs.SetInt("Player2Money", tempPlayer2Money);
					player2Price.text = "₹ " + tempPlayer2Money.ToString () + "/-";

                    income_CommunityPanel.SetActive(true);
                    if (langNo == 1)
                    {
                        taxName.text = "Income Tax";
                    }
                    else
                    {
                        taxName.text = "¥æØ·¤ÚU";
                    }
                    enemyTurnOver();
                }
				else if(RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 16 ||RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 29)
				{
                    tempPlayer2Money = tempPlayer2Money - 500;
                    PlayerPrefs.SetInt("Player2Money", tempPlayer2Money);
                    player2Price.text = "₹ " + tempPlayer2Money.ToString() + "/-";
                    income_CommunityPanel.SetActive(true);
                    if (langNo == 1)
                    {
                        taxName.text = "Community Chest Tax";
                    }
                    else
                    {
                        taxName.text = "âæ×éÎæçØ·¤ ¿ðSÅU ÅUñvâ";
                    }
                    enemyTurnOver();
                }
				else if(RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 7)
				{
					// Squares 7 and 20 both show the chance panel and hand off to
					// waitForChancePanel, which repeats the move or rolls again; neither calls
					// enemyTurnOver here.
					chancePanel.SetActive(true);
                    if(langNo == 1)
                    {
                        chanceTxt.text = "Computer have chance to repeat same number of moves.";
                    }
                    else
                    {
                        chanceTxt.text = "·¤´ŒØêÅUÚU ·¤ô °·¤ ãè Ù´ÕÚU ·¤è ¿æÜð´ ÎôãÚUæ Ùð ·¤æ ×õ·¤æ ç×ÜÌæ ãñ";
                    }
                    
					
					StartCoroutine(waitForChancePanel());
				}
				
				else if(RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 20)
				{
					chancePanel.SetActive(true);
                    if(langNo == 1)
                    {
                        chanceTxt.text = "Computer have chance to roll again.";
                    }
                    else
                    {
                        chanceTxt.text = "·¤´ŒØêÅUÚU ·¤ô çÈ¤ÚU âð ÚUôÜ ·Ô¤ çÜ° ×õ·¤æ ç×ÜÌæ ãñ";
                    }
					
					StartCoroutine(waitForChancePanel());
				}

				else if(RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 9)
				{
					// Integer Random.Range excludes its upper bound, so jailNo is 1 or 2. On 1 the
					// computer just rolls again; on 2 it pays 100, sets jailPay, then rolls.
					jailNo = Random.Range(1,3);
					Debug.Log("jail no:"+jailNo);
					
					if(jailNo == 1)
					{
						
						GameObject.FindGameObjectWithTag("ui").GetComponent<RollDice>().dice_roll();
					}
					else if(jailNo == 2)
					{
						playerMoney = PlayerPrefs.GetInt("Player2Money");
						playerMoney = playerMoney -100;
						PlayerPrefs.SetInt("Player2Money",playerMoney);
						player2Price.text = "₹ " + playerMoney.ToString () + "/-";
						jailPay = true;
						GameObject.FindGameObjectWithTag("ui").GetComponent<RollDice>().dice_roll();
					}
				}
				else if(RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 18)
				{
                    tempPlayer2Money = tempPlayer2Money - 200;
                    PlayerPrefs.SetInt("Player2Money", tempPlayer2Money);
                    player2Price.text = "₹ " + tempPlayer2Money.ToString() + "/-";

					ParkingPanel.SetActive(true);
                    enemyTurnOver();
                }
				else if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 27)
				{
                    tempPlayer2Money = tempPlayer2Money - 500;
                    PlayerPrefs.SetInt("Player2Money", tempPlayer2Money);
                    player2Price.text = "₹ " + tempPlayer2Money.ToString() + "/-";
					HotelPanel.SetActive(true);
                   enemyTurnOver();
                }
				else if(RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo != 0)
				{
					for(int j=0; j<26; j++)
					{
						if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == cityPanelPoints[j])
						{
							// Unowned city: the computer buys only when its balance is strictly
							// greater than the price. Example: balance 1000 and price 1000 opens
							// the auction panel instead.
							if (city [cityPanelPoints[j]] == false)
							{

								if (tempPlayer2Money > PriceValue[j])
								{
									// Shows the bought city's details; enemyTurnOver hides this
									// panel two seconds later.
									cityPanel.SetActive (true);
									
									CityNameTxt.text = cityName[j];
									RentTxt.text = RentValue[j].ToString();
									MortgageTxt.text = MortgageValue[j].ToString();
									PriceText.text = "₹ " + PriceValue [j].ToString () + "/-";

                                    
									tempPlayer2Money = tempPlayer2Money - PriceValue [j];
									PlayerPrefs.SetInt ("Player2Money", tempPlayer2Money);
									player2Price.text = "₹ " + tempPlayer2Money.ToString () + "/-";
									// Places a house marker on the city's board side: squares 1–8
									// along z -3.3, 10–17 along x -4.5, 19–26 along z 3.3 and
									// 28–35 along x 4.4, with the y rotation rising 90 degrees per
									// side. The first and last square of each side shift the
									// marker 0.3 to 0.5 along the side.
									if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo > 0 &&RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo < 9) 
									{
										if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 1) 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (RollDice.playerArray[1].GetComponent<playerMoving>().points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.x - 0.5f, 0.1f, -3.3f), Quaternion.Euler (new Vector3 (-90.0f, 0.0f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										} 
										else if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 8) 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.x + 0.4f, 0.1f, -3.3f), Quaternion.Euler (new Vector3 (-90.0f, 0.0f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										}
										else 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.x, 0.1f, -3.3f), Quaternion.Euler (new Vector3 (-90.0f, 0.0f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										}

										// Unity throws when a tag is assigned that is not in the
										// project's tag list, so every "player2home" plus
										// square-index tag must be defined. An active object named
										// "Cube (n)" must also exist.
										GameObject.Find ("Cube ("+ cityPanelPoints[j] +")").tag = "player2home" + cityPanelPoints[j].ToString();
									}
									else if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo > 9 &&RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo < 18) 
									{
										if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 10) 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (-4.5f, 0.1f, points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.z + 0.3f), Quaternion.Euler (new Vector3 (-90.0f, 90.0f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										} 
										else if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 17) 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (-4.5f, 0.1f, points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.z - 0.3f), Quaternion.Euler (new Vector3 (-90.0f, 90.0f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										}
										else 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (-4.5f, 0.1f, points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.z), Quaternion.Euler (new Vector3 (-90.0f, 90.0f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										}
										GameObject.Find ("Cube ("+ cityPanelPoints[j] +")").tag = "player2home" + cityPanelPoints[j].ToString ();
									} 
									else if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo > 18 &&RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo < 27) 
									{
										if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 19) 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.x + 0.4f, 0.1f, 3.3f), Quaternion.Euler (new Vector3 (-90.0f, 180.0f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										} 
										else if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 26) 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.x - 0.5f, 0.1f, 3.3f), Quaternion.Euler (new Vector3 (-90.0f, 180.0f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										}
										else 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.x, 0.1f, 3.3f), Quaternion.Euler (new Vector3 (-90.0f, 180.0f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										}
										GameObject.Find ("Cube ("+ cityPanelPoints[j] +")").tag = "player2home" + cityPanelPoints[j].ToString();
									}
									else if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo > 27 && RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo < 36) 
									{
										if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 28) 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (4.4f, 0.1f, points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.z - 0.3f), Quaternion.Euler (-90.0f, 270f, 180.0f));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										} 
										else if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 35) 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (4.4f, 0.1f, points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.z + 0.3f), Quaternion.Euler (new Vector3 (-90.0f, 270f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										}
										else 
										{
											GameObject home = Instantiate (HomeImg, new Vector3 (4.4f, 0.1f, points [RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo].transform.position.z), Quaternion.Euler (new Vector3 (-90.0f, 270f, 180.0f)));
											home.name = "player2home" + cityPanelPoints[j].ToString();
										}
										GameObject.Find ("Cube ("+ cityPanelPoints[j] +")").tag = "player2home" + cityPanelPoints[j].ToString();
									}
									// Marks the square taken and owned by player 2; the
									// negative-balance branch later reads Player2City.
									city[cityPanelPoints[j]] = true;
									Player2City[cityPanelPoints[j]] = true;
									
									enemyTurnOver();
								}
								else
								{
									// No turn hand-off here; auctionOK.ok later calls
									// enemyTurnOver for index 1 in single-player mode.
									AuctionPanel.SetActive(true);
								}
							} 
							else if (Player1City[cityPanelPoints[j]]) 
							{
								if (mortCity[cityPanelPoints[j]] == false)
								{	
									RentPanel.SetActive(true);
									rentGiverImg.GetComponent<Image>().sprite = rent_p2Img;
									rentTakerImg.GetComponent<Image>().sprite = rent_p1Img;

                                    if(langNo == 1)
                                    {
                                        rentGiverName.text = "Computer";
                                        rentTakerName.text = "Player 1";
                                    }
                                    else
                                    {
                                        rentGiverName.text = "·¤´ŒØêÅUÚU";
                                        rentTakerName.text = "ç¹ÜæÇ¸è 1";
                                    }
									
									rentValueInRentPanel.text = "₹ " + RentValue[j].ToString() + "/-";
									
									int tempPlayer1Money = PlayerPrefs.GetInt("PlayerMoney");
									tempPlayer1Money = tempPlayer1Money + RentValue[j];
									PlayerPrefs.SetInt("PlayerMoney", tempPlayer1Money);
									player1Price.text = "₹ " + tempPlayer1Money.ToString () + "/-";
									tempPlayer2Money = tempPlayer2Money - RentValue[j];
									PlayerPrefs.SetInt ("Player2Money", tempPlayer2Money);
									player2Price.text = "₹ " + tempPlayer2Money.ToString () + "/-";
								}
								
								enemyTurnOver(); 
							}	
							else
							{
								// The city is taken but not by player 1, so nothing is charged.
								enemyTurnOver();

							}
						} 
					}
				}
				else
				{
					enemyTurnOver();
				}
		}
	}
	public void buyP2()
	{
		
	}
	public void auctionP2()
	{
		
	}
	/// <summary>
	/// Entry point; does nothing unless index 1, the computer, is the selected player.
	/// </summary>
	public void check()
	{
		if (RollDice.playerSelected == 1)
		{
			checkComputerCondition();
		}
	}
	/// <summary>
	/// Ends the computer's turn after a fixed delay by starting wait.
	/// </summary>
	public void enemyTurnOver()
	{
		StartCoroutine(wait());
	}
	/// <summary>
	/// After two seconds, hides any result panels still showing, always hides the city panel, then
	/// starts the base class's CamSwap. The delay uses scaled time, so it stalls while
	/// Time.timeScale is 0, as after a city popup click.
	/// </summary>
	IEnumerator wait()
	{ 
		yield return new WaitForSeconds(2.0f);
		if(RentPanel.activeSelf == true)
		{
			RentPanel.SetActive(false);
		}
		if(income_CommunityPanel.activeSelf == true)
		{
			income_CommunityPanel.SetActive(false);
		}
		if(ParkingPanel.activeSelf == true)
		{
			ParkingPanel.SetActive(false);
		}
		if(HotelPanel.activeSelf == true)
		{
			HotelPanel.SetActive(false);
		}
        if(ComputerMortPanel.activeSelf == true)
        {
            ComputerMortPanel.SetActive(false);
        }
        cityPanel.SetActive(false);
		StartCoroutine (CamSwap (false, true));
	}
	IEnumerator waitForChancePanel()
	{
		yield return new WaitForSeconds(2.0f);
		chancePanel.SetActive(false);
		
		// Rechecks the square after the delay. If the computer is still on 7, player index 1
		// repeats the move via movePlayer; anything else, in practice square 20, rolls again
		// through the RollDice on the object tagged "ui".
		if(RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 7)
		{
			RollDice.playerArray[1].GetComponent<playerMoving>().movePlayer();
		}
		else
		{
			GameObject.FindGameObjectWithTag("ui").GetComponent<RollDice>().dice_roll();
		}
	}
}
