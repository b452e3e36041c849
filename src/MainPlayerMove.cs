/*
 * Runs one player's side of a turn in a board game once the token has landed. checkPlayerCondition
 * reads the current player's square from RollDice.playerArray[RollDice.playerSelected] and does
 * one of these: charges a fixed fee, opens a chance or jail panel, offers an unowned city for
 * sale, or moves rent between the two players. Balances are kept in PlayerPrefs: this instance's
 * own balance under playerprefLabel, and the shared keys "PlayerMoney", "Player2Money" and
 * "Player2MoneyDual" for the two sides, where MainMenu.isPlayingTypeDual picks the second side's
 * key. Button handlers such as buyBtn, auctionBtn, the jail buttons and endTurnFun close the turn
 * by showing the end-turn button or by calling swapTurn. Timed coroutines hide the info panels
 * after a short delay. A balance of zero or less leads either to the moneyless panel or, when no
 * unmortgaged city is left, to the winner panel.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;  // load next scene
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Networking;

/// <summary>
/// Works on members inherited from playerMoving that are used here without being declared: the
/// board arrays (city, Player1City, Player2City, mortCity, player2Mort_city), the city tables
/// (cityPanelPoints, PriceValue, RentValue, MortgageValue, cityName) and most of the panels.
/// </summary>
public class MainPlayerMove : playerMoving
{
    public Canvas canvas;
    public Text total_PriceTxt;
    /// <summary>
    /// Shows the other side's balance, and is rewritten whenever rent is credited to that side.
    /// </summary>
    public Text player_2PriceTxt;
    public GameObject EXIT_Panel, playerMoneyless_panel, rulesPanel, InternetCheckPopup;
    public Material playerMat;
    /// <summary>
    /// The listeners on the buy and jail buttons are cleared and added again each time their panel
    /// opens.
    /// </summary>
    public Button endTurn, buy_Btn_cityPanel, jail_PayBtn, jail_RollBtn, jail_WatchVideoBtn;
    /// <summary>
    /// Each component instance keeps its money under its own PlayerPrefs key, named by
    /// playerprefLabel, so each player object needs a distinct label.
    /// tagName prefixes the names of house objects and the tags of board cubes this player buys, so
    /// the same square number gives different names for each player.
    /// </summary>
    public string playerprefLabel, tagName;
    /// <summary>
    /// Holds the index j into the 26-entry city tables, saved when the city panel opens, so
    /// auctionBtn can look up the price of the city being offered.
    /// </summary>
    int cityNo;
    public AudioSource btn_click;
    /// <summary>
    /// A value of 1 selects the English texts and any other value selects the alternate-language
    /// strings. Several methods read it again from the "lang" key, so a change takes effect on the
    /// next call.
    /// </summary>
    int langNo;
    /// <summary>
    /// The starting balance, written only when playerprefLabel has no stored value yet.
    /// </summary>
    int defaultVal = 20000;
    /// <summary>
    /// Records the price of the last city bought in buyBtn.
    /// </summary>
    int cityPrice;



    // Use this for initialization
    void Start()
    {
    	// Language is read once here for the name labels; later methods read it again themselves.
    	langNo = PlayerPrefs.GetInt("lang");
        // Seeds the balance only when the key is missing, so a balance that is already stored is
        // kept when the scene starts again.
        if(!PlayerPrefs.HasKey(playerprefLabel))
        {
        	PlayerPrefs.SetInt(playerprefLabel, defaultVal);
        }
    	
		// Player 1's label always comes from "PlayerMoney". Player 2's label comes from the key
		// for the current mode, shown in the same "₹ n/-" format (for example "₹ 20000/-").
		int player1priceVal = PlayerPrefs.GetInt("PlayerMoney");
		player1Price.text = "₹ " + player1priceVal.ToString() + "/-";
		
		if(MainMenu.isPlayingTypeDual)
		{
			int player2priceVal = PlayerPrefs.GetInt("Player2MoneyDual");
			player2Price.text = "₹ " + player2priceVal.ToString() + "/-";
		}else{
			int player2priceVal = PlayerPrefs.GetInt("Player2Money");
			player2Price.text = "₹ " + player2priceVal.ToString() + "/-";
		}

		// The second player is labelled as a human in dual mode and as the computer otherwise, in
		// the chosen language.
		if(langNo == 1)
		{
			if(MainMenu.isPlayingTypeDual)
			{
				player2Name.text = "Player 2";
			}else{
				player2Name.text = "Computer";
			}
		}else{
			if(MainMenu.isPlayingTypeDual)
			{
				player2Name.text = "ç¹ÜæÇ¸è 2";
			}else{
				player2Name.text = "·¤´ŒØêÅUÚU";
			}
		}

    }

    /// <summary>
    /// Checks the static Admanager.isRewarded flag every frame. The flag is used only while the
    /// jail panel is open, and it is reset here so one reward releases the player only once.
    /// </summary>
    void Update()
    {
    	if(Admanager.isRewarded)
    	{
    		if(JailPanel.activeSelf == true)
    		{
    			Admanager.isRewarded = false;
		    	// Sets jail_watchVideo, the video counterpart of the jailPay flag set by
		    	// JailPayBtn, then gives control back to the dice.
		    	jail_watchVideo = true;
		        JailPanel.SetActive(false);
				diceBtn.gameObject.SetActive(true);	
    		}
    		
    	}
    }

    /// <summary>
    /// Handles the square the current player landed on. If this instance's balance is zero or less,
    /// it decides between the moneyless panel and a loss; otherwise it dispatches on playerMoveNo
    /// to a fee square, chance, jail, or a city. Each path ends in a timed panel, the end-turn
    /// button, the dice button or swapTurn.
    /// </summary>
    public void checkPlayerCondition()
    {
    	langNo = PlayerPrefs.GetInt("lang");

    	// Both counters start at zero and are only filled when the balance is at or below zero.
    	int mortgagedCities = 0, ownedCities = 0;
    	// The balance is read through playerprefLabel, so this instance's key decides bankruptcy,
    	// not the shared per-player keys.
    	int playerMoney = PlayerPrefs.GetInt(playerprefLabel);
    	if(playerMoney <= 0)
    	{
			mortgagedCities = 0;
    		// In dual mode the arrays counted belong to whoever's turn it is. In computer mode
    		// only player 1's arrays are counted.
    		if(MainMenu.isPlayingTypeDual)
			{
				// The board has 36 squares, indexed 0 to 35, and all four ownership arrays are
				// indexed by square number.
				for(int i = 0; i< 36; i++)
				{
					if(RollDice.playerSelected == 0)
					{
                        if (mortCity[i])      // city mortgage count
                        {
                            mortgagedCities++;
                        }
                        if (Player1City[i])   // player 1 citys count
                        {
                            ownedCities++;
                        }
					}
					else if(RollDice.playerSelected == 1)
					{
                        if (player2Mort_city[i])      // city mortgage count
                        {
                            mortgagedCities++;
                        }
                        if (Player2City[i])   // player 2 citys count
                        {
                            ownedCities++;
                        }
					}
				}
			}else{
				
				for(int i = 0; i< 36; i++)
				{
	                if (mortCity[i])      // city mortgage count
	                {
	                    mortgagedCities++;
	                }
	                if (Player1City[i])   // player 1 citys count
	                {
	                    ownedCities++;
	                }
	            }
	            Debug.Log("GlobalValue.total value :" + mortgagedCities);
	        }

            // Owned minus mortgaged gives the number of cities that could still be mortgaged.
            // Example: 3 owned and 3 mortgaged gives 0, so the player is out and the winner panel
            // opens. 3 owned and 1 mortgaged gives 2, so the moneyless panel opens and the player
            // can raise money instead.
            if ((ownedCities - mortgagedCities) <= 0)
            {
                Debug.Log("player OUT:");
                WinnerPanel.SetActive(true);
                if (langNo == 1)
                {
                    if (MainMenu.isPlayingTypeDual)
                    {
                        // The winner shown is the opponent of RollDice.playerSelected. In computer
                        // mode the name shown is always the computer.
                        if (RollDice.playerSelected == 0)
                        {
                            WinningPlayerNameTxt.text = "PLAYER - 2";
                        }else{
                            WinningPlayerNameTxt.text = "PLAYER - 1";
                        }
                    }else{
                        WinningPlayerNameTxt.text = "COMPUTER";
                    }
                }
                else{
                    if (MainMenu.isPlayingTypeDual)
                    {
                        if (RollDice.playerSelected == 0)
                        {
                            WinningPlayerNameTxt.text = "ç¹ÜæÇ¸è 2";
                        }else{
                            WinningPlayerNameTxt.text = "ç¹ÜæÇ¸è 1";
                        }
                    }else{
                        WinningPlayerNameTxt.text = "·¤´ŒØêÅUÚU";
                    }
                }
            }
            else
            {
                playerMoneyless_panel.SetActive(true);
            }
    	}else{
    		// The nine special squares: 5 and 31 (income tax, 500), 16 and 29 (community chest,
    		// 500), 7 (move the same count again), 20 (roll again), 9 (jail), 18 (parking, 200)
    		// and 27 (hotel, 500).
    		if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 5 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 7 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 9 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 16 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 18 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 20 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 27 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 29 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 31)
            {
                if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 5 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 31)
                {
                    int price = PlayerPrefs.GetInt(playerprefLabel);
                    Debug.Log("price : " + price);
                    // The fee is taken without checking the balance, so it can drop below zero.
                    // For example, 300 - 500 gives -200, which endTurnFun later treats as broke.
                    price = price - 500;
                    PlayerPrefs.SetInt(playerprefLabel, price);
                    total_PriceTxt.text = "₹ " + price.ToString() + "/-";

                    income_CommunityPanel.SetActive(true);
                    if (langNo == 1)
                    {
                    	taxName.text = "Income Tax";
                    }else{
                    	taxName.text = "¥æØ·¤ÚU";
                    }
                    // waitForTaxPanel hides this panel after two seconds and shows the end-turn
                    // button.
                    StartCoroutine(waitForTaxPanel());
                }
                else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 16 || RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 29)
                {
                    int price = PlayerPrefs.GetInt(playerprefLabel);
                    price = price - 500;
                    PlayerPrefs.SetInt(playerprefLabel, price);
                    total_PriceTxt.text = "₹ " + price.ToString() + "/-";
                    income_CommunityPanel.SetActive(true);
                    if (langNo == 1)
                    {
                    	taxName.text = "Community Chest Tax";
                    }else{
                    	taxName.text = "âæ×éÎæçØ·¤ ¿ðSÅU ÅUñvâ";
                    }
                    StartCoroutine(waitForTaxPanel());
                }
                else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 7)
                {
                    chancePanel.SetActive(true);
                    if (langNo == 1)
                    {
                    	chanceTxt.text = "You have chance to repeat same numbers of moves.";
                    }else{
                    	chanceTxt.text = "¥æÂ ·¤ô °·¤ ãè Ù´ÕÚU ·¤è ¿æÜð´ ÎôãÚUæ Ùð ·¤æ ×õ·¤æ ç×ÜÌæ ãñ"; 
                    }
                    // waitForChancePanel acts by square: on 7 it calls movePlayer again, and on 20
                    // it brings back the dice button.
                    StartCoroutine(waitForChancePanel());
                }
                else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 20)
                {
                    chancePanel.SetActive(true);
                    if (langNo == 1)
                    {
                    	chanceTxt.text = "You have chance to roll again.";
                    }else{
                    	chanceTxt.text = "¥æÂ ·¤ô çÈ¤ÚU âð ÚUôÜ ·Ô¤ çÜ° ×õ·¤æ ç×ÜÌæ ãñ";
                    }
                    StartCoroutine(waitForChancePanel());
                }
                else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 9)
                {
                    JailPanel.SetActive(true);
                    // Clearing the listeners before adding them stops handlers from piling up
                    // across repeated jail visits, where one click would otherwise pay or roll
                    // several times.
                    jail_PayBtn.onClick.RemoveAllListeners();
                    jail_RollBtn.onClick.RemoveAllListeners();
                    jail_WatchVideoBtn.onClick.RemoveAllListeners();
                    jail_PayBtn.onClick.AddListener(delegate { JailPayBtn(); });
                    jail_RollBtn.onClick.AddListener(delegate { jailRollBtn(); });
                    jail_WatchVideoBtn.onClick.AddListener(delegate { jailWatchVideo(); });
                }
                else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 18)
                {
                    int price = PlayerPrefs.GetInt(playerprefLabel);
                    price = price - 200;
                    PlayerPrefs.SetInt(playerprefLabel, price);
                    total_PriceTxt.text = "₹ " + price.ToString() + "/-";
                    ParkingPanel.SetActive(true);
                    // Parking costs 200 and shares the two-second close-and-end-turn path with the
                    // tax squares.
                    StartCoroutine(waitForTaxPanel());
                }
                else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 27)
                {
                    int price = PlayerPrefs.GetInt(playerprefLabel);
                    price = price - 500;
                    PlayerPrefs.SetInt(playerprefLabel, price);
                    total_PriceTxt.text = "₹ " + price.ToString() + "/-";
                    HotelPanel.SetActive(true);
                    StartCoroutine(waitForTaxPanel());
                }
                else
                {
                    swapTurn();
                }

            }
            else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo != 0)
            {
                // cityPanelPoints maps each of the 26 city indices to a square number. j indexes
                // the price, rent, name and mortgage tables, while city and the ownership arrays
                // use the square number. For example, if cityPanelPoints[3] is 4, landing on 4
                // reads RentValue[3] and city[4].
                for (int j = 0; j < 26; j++)
                {
                    if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == cityPanelPoints[j])
                    {
                        // city[square] is false until someone buys the square, so an unowned city
                        // opens the purchase panel.
                        if (!city[cityPanelPoints[j]])
                        {
                            cityNo = j;
                            cityPanel.SetActive(true);
                            CityNameTxt.text = cityName[j];
                            RentTxt.text = RentValue[j] + "";
                            MortgageTxt.text = MortgageValue[j] + "";
                            PriceText.text = "₹ " + PriceValue[j].ToString() + "/-";
                            buy_Btn_cityPanel.onClick.RemoveAllListeners();
                            buy_Btn_cityPanel.onClick.AddListener(delegate { buyBtn(); });

                            // The buy button is disabled when the balance is below the price, and
                            // buyBtn checks the price again before deducting it.
                            if (playerMoney < PriceValue[j])
                            {
                                buy_Btn_cityPanel.interactable = false;
                            }
                            else
                            {
                                buy_Btn_cityPanel.interactable = true;
                            }
                        }
                        else
                        {
                            // Player 1 (index 0) pays rent only on a square owned by player 2 that
                            // is not in player2Mort_city. A square they own themselves, or a
                            // mortgaged one, just shows end-turn.
                            if (RollDice.playerSelected == 0)
                            {
                                if (Player2City[cityPanelPoints[j]])
                                {
                                    if (!player2Mort_city[cityPanelPoints[j]])
                                    {
                                        RentPanel.SetActive(true);
                                        rentGiverImg.GetComponent<Image>().sprite = rent_p1Img;
                                        rentTakerImg.GetComponent<Image>().sprite = rent_p2Img;
                                        if (langNo == 1)
                                        {
                                            rentGiverName.text = "Player 1";

                                            if (MainMenu.isPlayingTypeDual)
                                            {
                                                rentTakerName.text = "Player 2";
                                            }else{
                                                rentTakerName.text = "Computer";
                                            }
                                        }
                                        else{
                                            rentGiverName.text = "ç¹ÜæÇ¸è 1";
                                            if (MainMenu.isPlayingTypeDual)
                                            {
                                                rentTakerName.text = "ç¹ÜæÇ¸è 2";
                                            }else{
                                                rentTakerName.text = "·¤´ŒØêÅUÚU";
                                            }
                                        }
                                        rentValueInRentPanel.text = "₹ " + RentValue[j].ToString() + "/-";
                                        // The rent is credited to player 2's key for the current
                                        // mode and then debited from this instance's key. Example:
                                        // balance 1000 and rent 150 gives 850 here and +150 to the
                                        // owner.
                                        if (MainMenu.isPlayingTypeDual)
                                        {
                                            int ownerMoney = PlayerPrefs.GetInt("Player2MoneyDual");
                                            ownerMoney = ownerMoney + RentValue[j];
                                            PlayerPrefs.SetInt("Player2MoneyDual", ownerMoney);
                                            player_2PriceTxt.text = "₹ " + ownerMoney + "/-";
                                        }else{
                                            int ownerMoney = PlayerPrefs.GetInt("Player2Money");
                                            ownerMoney = ownerMoney + RentValue[j];
                                            PlayerPrefs.SetInt("Player2Money", ownerMoney);
                                            player_2PriceTxt.text = "₹ " + ownerMoney + "/-";
                                        }

                                        playerMoney = playerMoney - RentValue[j];
                                        PlayerPrefs.SetInt(playerprefLabel, playerMoney);
                                        total_PriceTxt.text = "₹ " + playerMoney.ToString() + "/-";
                                        StartCoroutine(waitForTaxPanel());
                                    }
                                    else
                                    {
                                        endTurn.gameObject.SetActive(true);
                                    }
                                }
                                else
                                {
                                    endTurn.gameObject.SetActive(true);
                                }
                            }
                            else
                            {
                                // Player 2 pays rent on player 1's unmortgaged cities, and the
                                // owner is credited under "PlayerMoney".
                                if (Player1City[cityPanelPoints[j]])
                                {
                                    if (!mortCity[cityPanelPoints[j]])
                                    {
                                        RentPanel.SetActive(true);
                                        rentGiverImg.GetComponent<Image>().sprite = rent_p2Img;
                                        rentTakerImg.GetComponent<Image>().sprite = rent_p1Img;
                                        if (langNo == 1)
                                        {
                                            rentGiverName.text = "Player 2";
                                            if (MainMenu.isPlayingTypeDual)
                                            {
                                                rentTakerName.text = "Player 1";
                                            }
                                        }
                                        else{
                                            rentGiverName.text = "ç¹ÜæÇ¸è 2";
                                            if (MainMenu.isPlayingTypeDual)
                                            {
                                                rentTakerName.text = "ç¹ÜæÇ¸è 1";
                                            }
                                        }
                                        rentValueInRentPanel.text = "₹ " + RentValue[j].ToString() + "/-";
                                        // Credit and debit are two separate PlayerPrefs writes, so
                                        // the owner's gain is read fresh from the stored key
                                        // instead of from a cached value.
                                        int ownerMoney = PlayerPrefs.GetInt("PlayerMoney");
                                        ownerMoney = ownerMoney + RentValue[j];
                                        PlayerPrefs.SetInt("PlayerMoney", ownerMoney);
                                        playerMoney = playerMoney - RentValue[j];
                                        PlayerPrefs.SetInt(playerprefLabel, playerMoney);
                                        player_2PriceTxt.text = "₹ " + ownerMoney + "/-";
                                        total_PriceTxt.text = "₹ " + playerMoney.ToString() + "/-";
                                        StartCoroutine(waitForTaxPanel());
                                    }
                                    else
                                    {
                                        endTurn.gameObject.SetActive(true);
                                    }
                                }
                                else
                                {
                                    endTurn.gameObject.SetActive(true);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached on square 0, which has neither a special action nor a city.
                swapTurn();
            }
    	}
        
    }
    /// <summary>
    /// Buys the city on the current square. It finds the square's city index, subtracts the price
    /// only if the balance covers it, places a house model on the matching side of the board,
    /// renames the house, retags the board cube with tagName plus the square number, and sets the
    /// ownership arrays. The new balance is saved once, after the loop.
    /// </summary>
    public void buyBtn()
    {
        btn_click.Play();
        int price = PlayerPrefs.GetInt(playerprefLabel);
        for (int j = 0; j < 26; j++)
        {
            
            if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == cityPanelPoints[j])
            {
                // When the balance is below the price, nothing is deducted and the displayed
                // balance stays the same.
                if (price >= PriceValue[j])
                {
                    price = price - PriceValue[j];
                    cityPrice = PriceValue[j];
                }
                total_PriceTxt.text = "₹ " + price.ToString() + "/-";

                // Squares 1 to 8 are one side of the board: houses sit at z = -3.3 with no extra
                // yaw. Squares 1 and 8 next to the corners are nudged by -0.5 and +0.4 on x.
                if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo > 0 && RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo < 9)
                {
                    if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 1)
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3((points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.x - 0.5f), 0.1f, (-3.3f)), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 8)
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3((points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.x + 0.4f), 0.1f, (-3.3f)), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    else
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3((points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.x), 0.1f, (-3.3f)), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    // Unity only accepts tags defined in the project's Tag Manager, so each
                    // tagName plus square-number tag must exist there for this assignment to work.
                    GameObject.Find("Cube (" + cityPanelPoints[j] + ")").tag = tagName + cityPanelPoints[j];
                }
                else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo > 9 && RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo < 18)
                {
                    if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 10)
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3(-4.5f, 0.1f, (points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.z + 0.3f)), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 17)
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3(-4.5f, 0.1f, (points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.z - 0.3f)), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    else
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3(-4.5f, 0.1f, (points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.z)), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    GameObject.Find("Cube (" + cityPanelPoints[j] + ")").tag = tagName + cityPanelPoints[j];
                }
                else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo > 18 && RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo < 27)
                {
                    if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 19)
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3((points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.x + 0.4f), 0.1f, (3.3f)), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 26)
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3((points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.x - 0.5f), 0.1f, (3.3f)), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    else
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3((points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.x), 0.1f, (3.3f)), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    GameObject.Find("Cube (" + cityPanelPoints[j] + ")").tag = tagName + cityPanelPoints[j];
                }
                else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo > 27 && RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo < 36)
                {
                    if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 28)
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3(4.4f, 0.1f, (points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.z - 0.3f)), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    else if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 35)
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3(4.4f, 0.1f, (points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.z + 0.3f)), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    else
                    {
                        GameObject home = Instantiate(HomeImg, new Vector3(4.4f, 0.1f, (points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position.z)), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = tagName + cityPanelPoints[j];
                    }
                    GameObject.Find("Cube (" + cityPanelPoints[j] + ")").tag = tagName + cityPanelPoints[j];
                }
                // Marking city[square] is what stops checkPlayerCondition from offering this
                // square for sale again, and the per-player array decides who collects rent.
                city[cityPanelPoints[j]] = true;
                if (RollDice.playerSelected == 0)
                {
                    Player1City[cityPanelPoints[j]] = true;
                }
                else
                {
                    Player2City[cityPanelPoints[j]] = true;
                }
            }
        }
        // Runs after the loop, so the deduction only reaches PlayerPrefs here. When no city
        // matched, the unchanged balance is written back.
        PlayerPrefs.SetInt(playerprefLabel, price);
        cityPanel.SetActive(false);
        endTurn.gameObject.SetActive(true);
        // FindGameObjectWithTag returns only one object, so each call removes one "text"-tagged
        // object after 1.1 seconds.
        StartCoroutine(destroyFloatingTxt());
    }

    IEnumerator destroyFloatingTxt()
    {
        yield return new WaitForSeconds(1.1f);
        Destroy(GameObject.FindGameObjectWithTag("text"));
    }
    /// <summary>
    /// Closes the city panel and either opens the auction or explains that nobody can bid. The base
    /// bid is one fifth of the price, using integer division: a price of 2500 gives 500, and 2499
    /// gives 499.
    /// </summary>
    public void auctionBtn()
    {
    	langNo = PlayerPrefs.GetInt("lang");
        btn_click.Play();
        cityPanel.SetActive(false);
        // Both balances are read from the shared per-player keys, with the second key chosen by
        // mode.
        int myPrice = PlayerPrefs.GetInt("PlayerMoney");
        int player2Price;
        if (MainMenu.isPlayingTypeDual)
        {
            player2Price = PlayerPrefs.GetInt("Player2MoneyDual");
        }else{
            player2Price = PlayerPrefs.GetInt("Player2Money");
        }
        
        // The auction is skipped only when both sides are below the base bid. If one side can
        // afford it, the auction panel opens.
        if ((myPrice < PriceValue[cityNo] / 5) && (player2Price < PriceValue[cityNo] / 5))
        {
            bidPriceLowPanel.SetActive(true);
            if (langNo == 1)
            {
            	if(MainMenu.isPlayingTypeDual)
	            {
	            	bidPriceLowPanelTxt.text = "Player-1 and Player-2 both have less money then base price of the city.";	
	            }else{
	            	bidPriceLowPanelTxt.text = "Player and Computer both have less money then base price of the city.";	
	            }
            }else{
            	if(MainMenu.isPlayingTypeDual)
	            {
	            	bidPriceLowPanelTxt.text = "ç¹ÜæÇè 1 ¥õÚU ç¹ÜæÇè 2 ÎôÙô´ ·Ô¤ Âæâ àæãÚU ·¤è ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";	
	            }else{
	            	bidPriceLowPanelTxt.text = "ç¹ÜæÇè 1 ¥õÚU ·¤´ŒØêÅUÚU, ÎôÙô´ ·Ô¤ Âæâ àæãÚU ·¤è ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";	
	            }
            }
            
            
        }
        else
        {
            AuctionPanel.SetActive(true);
        }
    }
    public void swapTurn()
    {
        // Ends the turn by starting the inherited CamSwap coroutine.
        StartCoroutine(CamSwap(false, true));
    }
    /// <summary>
    /// Waits two seconds of scaled time, so the wait stalls while Time.timeScale is 0 (for example
    /// while the rules or exit panel is open). It then hides all four fee and rent panels,
    /// whichever one was shown, and offers the end-turn button.
    /// </summary>
    IEnumerator waitForTaxPanel()
    {
        yield return new WaitForSeconds(2.0f);
        income_CommunityPanel.SetActive(false);
        RentPanel.SetActive(false);
        ParkingPanel.SetActive(false);
        HotelPanel.SetActive(false);
        endTurn.gameObject.SetActive(true);
    }
    /// <summary>
    /// Waits one second, hides the chance panel, and acts on the square then: square 7 moves the
    /// token again by calling movePlayer, and any other square brings back the dice.
    /// </summary>
    IEnumerator waitForChancePanel()
    {
        yield return new WaitForSeconds(1.0f);
        chancePanel.SetActive(false);

        if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 7)
        {
            RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().movePlayer();
        }
        else
        {
            diceBtn.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Ends the current turn, but only when the current side's balance is above zero. A side with
    /// zero or less and at least one owned, unmortgaged city gets the moneyless panel to raise
    /// funds. With no such city left, checkPlayerCondition decides the loss.
    /// </summary>
    public void endTurnFun()
    {
        if (MainMenu.isPlayingTypeDual)
        {
            if (RollDice.playerSelected == 0)
            {
                int player1Price = PlayerPrefs.GetInt("PlayerMoney");
                if (player1Price <= 0)
                {
                    int moneyLessPanelCounter = 0;
                    // Counts the cities that can still be mortgaged. Example: owning squares 4 and
                    // 6 with 6 mortgaged gives 1, so the moneyless panel opens.
                    for (int i = 0; i < 36; i++)
                    {
                        if (Player1City[i] && !mortCity[i])
                        {
                            moneyLessPanelCounter++;
                        }
                        Debug.Log("c1 ::::::" + moneyLessPanelCounter);
                    }
                    if (moneyLessPanelCounter > 0)
                    {
                        playerMoneyless_panel.SetActive(true);
                    }
                    else
                    {
                        checkPlayerCondition();
                    }
                }
                else
                {
                    // The end-turn button is hidden after the swap so it cannot be pressed twice
                    // for the same turn.
                    swapTurn();
                    endTurn.gameObject.SetActive(false);
                }
            }
            else
            {
                int player2Price = PlayerPrefs.GetInt("Player2MoneyDual");
                if (player2Price <= 0)
                {
                    int moneyLessPanelCounter = 0;
                    for (int i = 0; i < 36; i++)
                    {
                        if (Player2City[i] && !player2Mort_city[i])
                        {
                            moneyLessPanelCounter++;
                        }
                        Debug.Log("c2 ::::::" + moneyLessPanelCounter);
                    }
                    if (moneyLessPanelCounter > 0)
                    {
                        playerMoneyless_panel.SetActive(true);
                    }
                    else
                    {
                        checkPlayerCondition();
                    }
                }
                else
                {
                    swapTurn();
                    endTurn.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // In computer mode only the human side's "PlayerMoney" balance is checked here.
            int player1Price = PlayerPrefs.GetInt("PlayerMoney");
            if (player1Price <= 0)
            {
                int moneyLessPanelCounter = 0;
                for (int i = 0; i < 36; i++)
                {
                    if (Player1City[i] && !mortCity[i])
                    {
                        moneyLessPanelCounter++;
                    }
                    Debug.Log("c ::::::" + moneyLessPanelCounter);
                }
                if (moneyLessPanelCounter > 0)
                {
                    playerMoneyless_panel.SetActive(true);
                }
                else
                {
                    checkPlayerCondition();
                }
            }
            else
            {
                swapTurn();
                endTurn.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Leaves jail by rolling. Unlike the pay and video paths, it sets no flag: it only gives back
    /// the dice.
    /// </summary>
    public void jailRollBtn()
    {
    	btn_click.Play();
        diceBtn.gameObject.SetActive(true);
        JailPanel.SetActive(false);
    }

    /// <summary>
    /// Pays 100 to leave jail, without checking the balance, so the stored value can go below zero.
    /// Sets jailPay and gives back the dice.
    /// </summary>
    public void JailPayBtn()
    {
    	btn_click.Play();
    	int price = PlayerPrefs.GetInt(playerprefLabel);
        price = price - 100;
        PlayerPrefs.SetInt(playerprefLabel, price);
        total_PriceTxt.text = "₹ " + price.ToString() + "/-";
        jailPay = true;
        JailPanel.SetActive(false);
        diceBtn.gameObject.SetActive(true);
    }

    public void jailWatchVideo()
    {
    	// Without a network connection, a popup shows for two seconds. When there is a connection
    	// but Advertisement.IsReady() is false, nothing happens and the jail panel stays open.
    	if(Application.internetReachability != NetworkReachability.NotReachable)  // internet connection
		{
			if (Advertisement.IsReady())
	        {
	            btn_click.Play();
	            // The release happens later in Update, once Admanager.isRewarded is set.
	            Admanager.Instance.ShowRewardedVideo();
	        }
		}else{
			InternetCheckPopup.SetActive(true);
	        StartCoroutine(disableInternetCheckPopup());
		}
    }

    /// <summary>
    /// Time.timeScale is set back to 1 before waiting, because WaitForSeconds counts scaled time
    /// and would never finish while the game is paused.
    /// </summary>
    public IEnumerator disableInternetCheckPopup()
    {
    	Time.timeScale = 1;
        yield return new WaitForSeconds(2f);
        InternetCheckPopup.SetActive(false);
    }

    public void exit()
    {
    	print("------------------------EXIT---------------------");
        btn_click.Play();
        // Pausing scaled time also freezes the WaitForSeconds coroutines until exit_no or exit_yes
        // sets it back to 1.
        Time.timeScale = 0;
        
        EXIT_Panel.SetActive(true);
    }

    public void rulesBtn()
    {
        btn_click.Play();
        // Pauses scaled time while the rules are shown; rulesPanelBackBtn sets it back to 1.
        Time.timeScale = 0;
        rulesPanel.SetActive(true);
    }

    public void rulesPanelBackBtn()
    {
        Admanager.Instance.ShowFacebookFullScreenAd();
        btn_click.Play();
        Time.timeScale = 1;
        rulesPanel.SetActive(false);
    }
    public void exit_yes()
    {
        Admanager.Instance.ShowFacebookFullScreenAd();
        btn_click.Play();
        // Game values are reset before leaving. Time.timeScale is global and stays the same across
        // scene loads, so it is set back to 1 before scene 0 loads.
        resetValuesObj.GetComponent<resetValuesManager>().reset();
        Time.timeScale = 1;
        SceneManager.LoadScene(0);

    }

    public void exit_no()
    {
    	btn_click.Play();
        EXIT_Panel.SetActive(false);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Passes control to the mortgage flow on the current player's TradeBtn, so a player without
    /// money can raise funds, and then closes the notice.
    /// </summary>
    public void playerMoneyLessPanelOK()
    {
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.GetComponent<TMRPanelMAnager>().mortBtn();
        
        playerMoneyless_panel.SetActive(false);
    }
    /// <summary>
    /// When nobody can afford the base bid, the city stays unowned and the turn passes to the other
    /// player.
    /// </summary>
    public void bidPriceLowPanelOK()
    {
        swapTurn();
        bidPriceLowPanel.SetActive(false);
    }
}
