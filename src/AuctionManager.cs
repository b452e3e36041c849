/*
 * Runs an auction for the city the current player has landed on, between player 1 and either a
 * second human or the computer. OnEnable finds the city, sets the opening bid to a fifth of its
 * price, reads both balances from PlayerPrefs and decides who bids first. The bid buttons then
 * pass the turn back and forth by toggling which controls are interactable, and coroutines play
 * the computer's reply after a one-second pause. Endings with a winner deduct the winning bid from
 * that side's PlayerPrefs balance, hide the auction panel, place a house model beside the city's
 * square and mark it owned in playerMoving's static arrays. Bid_price1/Bid_price2,
 * priceP1/priceP2, cityPrice and citynoForAuction carry the auction's state between these calls
 * and are rebuilt on every OnEnable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Timers;
public class AuctionManager : MonoBehaviour
{
	public Slider sliderP1;
	public Slider sliderP2;
	public Text auc_cityName;
	public Text auc_player1BidValue;
	public Text auc_player2BidValue;
	public Text player1BidValue;
	public Text player2BidValue;
	public Text biddingTxt;
	public Text p1_last_bid;
	public Text p2_last_bid;
	/// <summary>
	/// Standing bid of player 1. It is read from sliderP1 on each bid, raised to the other side's
	/// bid plus one when that side bids, and is the amount player 1 pays when it wins.
	/// </summary>
	int Bid_price1;
	/// <summary>
	/// Standing bid of player 2 or the computer. It starts at the opening bid, so if the computer
	/// never raises, a fold by player 1 sells the city at that opening price.
	/// </summary>
	int Bid_price2;
	/// <summary>
	/// Listed price of the city under auction, from playerMoving.PriceValue. It fixes the opening
	/// bid (a fifth) and caps the computer's raises (110%).
	/// </summary>
	int cityPrice;
	int counter;
	int max;
	int maxValueOfPlayer;
	public Button bidBtnP1;
	public Button foldBtnP1;
	public Button bidBtnP2;
	public Button foldBtnP2;
	/// <summary>
	/// Board square number of the city under auction. It indexes playerMoving.points and the
	/// ownership arrays, and its range picks the board side where the house is placed.
	/// </summary>
	int citynoForAuction;
	public GameObject auctionWinPanel;
	public Text auction_win_name;

	public AudioSource btn_click;
	bool doubleTap = true;
	bool doubleTap2 = true;
	/// <summary>
	/// Balances read once in OnEnable. Turn checks compare bids against these opening values, while
	/// the settling code rereads PlayerPrefs at the moment of payment.
	/// </summary>
	int priceP1;
	int priceP2;
	/// <summary>
	/// A value of 1 selects the English strings; any other value selects the alternate-script
	/// strings.
	/// </summary>
	int lang_no;
	bool buttonLocked;
	/// <summary>
	/// System.Timers.Timer with a 1000 ms interval. Its Elapsed event fires on a thread-pool
	/// thread, not on Unity's main thread.
	/// </summary>
	Timer buttonLockTimer = new Timer(1000);
	/// <summary>
	/// Start runs once per component lifetime, so the Elapsed handler is subscribed only once,
	/// however often the panel is re-enabled. Because the handler runs off the main thread,
	/// resetFlag must not touch Unity objects.
	/// </summary>
	void Start()
	{
		
		buttonLockTimer.Elapsed += (sender, args) => {
			resetFlag();
		};
		

	}
	/// <summary>
	/// Runs each time the auction panel is activated, so every auction starts from fresh bids,
	/// balances and slider bounds.
	/// </summary>
	void OnEnable()
	{

		lang_no = PlayerPrefs.GetInt("lang");
		// In dual mode player 2 gets its own slider and buttons. Otherwise they are hidden,
		// because the computer bids through waitForPlayer2.
		if (MainMenu.isPlayingTypeDual == true)
		{
			
			sliderP2.gameObject.SetActive(true);
			bidBtnP2.gameObject.SetActive(true);
			foldBtnP2.gameObject.SetActive(true);
			if (lang_no == 1)
			{
				p1_last_bid.text = "Player 1 - " + "₹ ";
				p2_last_bid.text = "Player 2 - " + "₹ ";
			}
			else
			{
				p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
				p2_last_bid.text = "ç¹ÜæÇ¸è 2 ~ " + "₹ ";
			}
		}
		else
		{
			sliderP2.gameObject.SetActive(false);
			bidBtnP2.gameObject.SetActive(false);
			foldBtnP2.gameObject.SetActive(false);
			if (lang_no == 1)
			{
				p1_last_bid.text = "Player 1 - " + "₹ ";
				p2_last_bid.text = "Computer - " + "₹ ";
			}
			else
			{
				p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
				p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
			}
		}

		Bid_price1 = 0;
		Bid_price2 = 0;
		// Scans the 26 city entries for the one whose square number equals the mover's current
		// square. A later match overwrites an earlier one. With no match, the name, price and
		// square number keep the previous auction's values.
		for (int i = 0; i < 26; i++)
		{

			if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i] ==
				RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo)
			{
				auc_cityName.text = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityName[i];
				cityPrice = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().PriceValue[i];
				citynoForAuction = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i];
			}
		}


		// The two modes keep player 2's money under separate keys: Player2MoneyDual for a human,
		// Player2Money for the computer.
		priceP1 = PlayerPrefs.GetInt("PlayerMoney");
		if (MainMenu.isPlayingTypeDual == true)
		{
			priceP2 = PlayerPrefs.GetInt("Player2MoneyDual");
		}
		else
		{
			priceP2 = PlayerPrefs.GetInt("Player2Money");
		}


		// Integer division truncates the opening bid. For example, a cityPrice of 1200 gives 240,
		// and 1203 also gives 240.
		Bid_price1 = cityPrice / 5;
		Bid_price2 = cityPrice / 5;
		// A Slider clamps its value into [minValue, maxValue] whenever either bound changes, so
		// the order of these assignments decides where the handle starts.
		sliderP1.minValue = Bid_price1;
		sliderP2.minValue = Bid_price2;


		sliderP1.value = Bid_price1;
		sliderP2.value = Bid_price2;
		sliderP1.maxValue = PlayerPrefs.GetInt("PlayerMoney");
		sliderP2.maxValue = PlayerPrefs.GetInt("Player2MoneyDual");

		Debug.Log("PriceP1 :" + priceP1 + " PriceP2: " + priceP2);
		// Three openings. If neither side can cover the opening bid, the city is not sold. If only
		// player 1 is short, it loses its turn. Otherwise player 1 bids first. For example, with
		// cityPrice 1000 the opening bid is 200, and player 1 holding 150 against player 2's 500
		// takes the middle branch.
		if (priceP1 < Bid_price1 && priceP2 < Bid_price2)
		{
			RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
			auctionWinPanel.SetActive(true);
			if (lang_no == 1)
			{
				auction_win_name.text = "Both player has less money then base price.";
			}
			else
			{
				auction_win_name.text = "ÎôÙô´ ç¹ÜæÇ¸è ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
			}
		}
		else if (priceP1 < Bid_price1)
		{
			Debug.Log("on enable player has less money con....");
			if (lang_no == 1)
			{
				biddingTxt.text = "Player 1 has less money then base price";
			}
			else
			{
				biddingTxt.text = "ç¹ÜæÇ¸è 1 ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
			}
			bidBtnP1.interactable = false;
			foldBtnP1.interactable = false;
			sliderP1.interactable = false;
			if (MainMenu.isPlayingTypeDual == false)
			{
				// After one second, waitForPlayer2 sees priceP1 below the opening bid and folds
				// for player 1, so the computer buys at the opening bid if it can pay.
				StartCoroutine(waitForPlayer2());
			}
			else
			{
				// In dual mode player 1 folds at once, and player 2 buys at the opening bid if its
				// balance covers it.
				player1FoldBtn();
			}
		}
		else
		{
			if (lang_no == 1)
			{
				biddingTxt.text = "Player 1 is bidding";
			}
			else
			{
				biddingTxt.text = "ç¹ÜæÇ¸è 1 ÕôÜè Ü»æ ÚUãæ ãñ";
			}
			bidBtnP1.interactable = true;
			foldBtnP1.interactable = true;
			sliderP1.interactable = true;
			bidBtnP2.interactable = false;
			foldBtnP2.interactable = false;
			sliderP2.interactable = false;
		}


		player1BidValue.text = "₹ " + Bid_price1.ToString();
		player2BidValue.text = "₹ " + Bid_price2.ToString();
		// Reads the bid back from the slider, whose value may have been clamped when maxValue was
		// set above.
		Bid_price1 = (int)sliderP1.value;


		// Adds a listener to the main slider and invokes a method when the value changes.
		// The one added when the panel last opened goes first, so a change calls it only once.
		sliderP1.onValueChanged.RemoveAllListeners();
		sliderP1.onValueChanged.AddListener(delegate { ValueCheckedSliderP1(); });

		sliderP2.onValueChanged.RemoveAllListeners();
		sliderP2.onValueChanged.AddListener(delegate { ValueCheckedSliderP2(); });


		// Checked after player 1's setup. If the human player 2 cannot cover the opening bid, it
		// folds at once, and player 1 wins at Bid_price1 if its current balance allows.
		if (priceP2 < Bid_price2 && MainMenu.isPlayingTypeDual == true)
		{
			if (lang_no == 1)
			{
				biddingTxt.text = "Player 2 has less money then base price";
			}
			else
			{
				biddingTxt.text = "ç¹ÜæÇ¸è 2 ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
			}
			bidBtnP2.interactable = false;
			foldBtnP2.interactable = false;
			sliderP2.interactable = false;

			if (lang_no == 1)
			{
				biddingTxt.text = "Player 1 is bidding";
			}
			else
			{
				biddingTxt.text = "ç¹ÜæÇ¸è 1 ÕôÜè Ü»æ ÚUãæ ãñ";
			}
			player2FoldBtn();
		}
	}

	// Invoked when the value of the slider changes.
	public void ValueCheckedSliderP1()
	{
		int sliderValue = (int)sliderP1.value;
		player1BidValue.text = "₹ " + sliderValue.ToString();
	}

	// Invoked when the value of the slider changes.
	public void ValueCheckedSliderP2()
	{
		int sliderValue = (int)sliderP2.value;
		player2BidValue.text = "₹ " + sliderValue.ToString();
	}

	void Update()
	{
	}

	/// <summary>
	/// Commits player 1's bid from the slider and hands the turn over. If the other side's opening
	/// balance is below the bid, it cannot answer, and waitForPlayer1 settles the sale to player 1
	/// after a second.
	/// </summary>
	public void player1BidBtn()
	{
		lang_no = PlayerPrefs.GetInt("lang");
		btn_click.Play();
		// The slider's minValue was already raised past any bid from the other side, so this bid
		// always exceeds it.
		Bid_price1 = (int)sliderP1.value;

		if (lang_no == 1)
		{
			p1_last_bid.text = "Player 1 - " + "₹ " + Bid_price1.ToString();
		}
		else
		{
			p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ " + Bid_price1.ToString();
		}

		if (priceP2 < Bid_price1)
		{

			if (MainMenu.isPlayingTypeDual == true)
			{
				if (lang_no == 1)
				{
					biddingTxt.text = "Player 2 has less money then base price";
				}
				else
				{
					biddingTxt.text = "ç¹ÜæÇ¸è 2 ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
				}
			}
			else
			{
				if (lang_no == 1)
				{
					biddingTxt.text = "Computer has less money then base price";
				}
				else
				{
					biddingTxt.text = "·¤´ŒØêÅUÚU ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
				}
			}

			StartCoroutine(waitForPlayer1());
		}
		else
		{
			if (MainMenu.isPlayingTypeDual == false)
			{
				if (lang_no == 1)
				{
					biddingTxt.text = "Computer is bidding";
				}
				else
				{
					biddingTxt.text = "·¤´ŒØêÅUÚU ÕôÜè Ü»æ ÚUãæ ãñ";
				}
				// The computer answers through the coroutine after a one-second pause.
				StartCoroutine(waitForPlayer2());
			}
			else
			{
				if (lang_no == 1)
				{
					biddingTxt.text = "Player 2 is bidding";
				}
				else
				{
					biddingTxt.text = "ç¹ÜæÇ¸è 2 ÕôÜè Ü»æ ÚUãæ ãñ";
				}
				// Player 2 must outbid by at least one. For example, a bid of 300 makes 301 the
				// lowest value sliderP2 allows. Raising minValue also pushes the slider's value up
				// to 301 if it was lower.
				Bid_price2 = Bid_price1 + 1;
				Debug.Log("bid price 2:" + Bid_price2);
				player2BidValue.text = "₹ " + Bid_price2;
				sliderP2.minValue = Bid_price2;

			}

		}

		// Player 1's controls stay locked until the other side answers. waitForPlayer2 or
		// player2BidBtn turns them back on.
		bidBtnP1.interactable = false;
		foldBtnP1.interactable = false;
		sliderP1.interactable = false;
		// Player 2 answers only a bid it can meet; otherwise waitForPlayer1 settles the auction.
		bidBtnP2.interactable = priceP2 >= Bid_price1;
		foldBtnP2.interactable = priceP2 >= Bid_price1;
		sliderP2.interactable = priceP2 >= Bid_price1;


	}

	/// <summary>
	/// Sells the city to player 1 at Bid_price1 after a one-second pause. It is used when the other
	/// side cannot or will not outbid.
	/// </summary>
	IEnumerator waitForPlayer1()
	{

		yield return new WaitForSeconds(1);
		lang_no = PlayerPrefs.GetInt("lang");
		// Rereads the stored balance rather than priceP1, so payment is checked against the money
		// player 1 holds now.
		int price1 = PlayerPrefs.GetInt("PlayerMoney");

		if (price1 >= Bid_price1)
		{

			price1 -= Bid_price1;
			PlayerPrefs.SetInt("PlayerMoney", price1);
			RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().player1Price.text = "₹ " + price1.ToString() + "/-";
			player1BidValue.text = string.Empty;
			player2BidValue.text = string.Empty;

			if (lang_no == 1)
			{
				p1_last_bid.text = "Player 1 - " + "₹ ";
				p2_last_bid.text = "Computer - " + "₹ ";
			}
			else
			{
				p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
				p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
			}
			sliderP1.minValue = 0;
			sliderP2.minValue = 0;
			biddingTxt.text = string.Empty;
			RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
			// Places the house and sets the ownership flags before the win panel is shown. It
			// relies on citynoForAuction still holding this auction's square.
			completeAuctionWinPlayer();
			auctionWinPanel.SetActive(true);
			if (lang_no == 1)
			{
				auction_win_name.text = "Player 1 bought city in " + "₹ " + Bid_price1 + "/-";
			}
			else
			{
				auction_win_name.text = "ç¹ÜæÇ¸è 1 Ùð àæãÚU ¹¸ÚUèÎæ " + "₹ " + Bid_price1 + "/~ L¤ÂØð ×ð´";
			}
		}

		else
		{
			player1BidValue.text = string.Empty;
			player2BidValue.text = string.Empty;
			if (lang_no == 1)
			{
				p1_last_bid.text = "Player 1 - " + "₹ ";
				p2_last_bid.text = "Computer - " + "₹ ";
			}
			else
			{
				p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
				p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
			}

			sliderP1.minValue = 0;
			sliderP2.minValue = 0;
			biddingTxt.text = string.Empty;
			RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
			auctionWinPanel.SetActive(true);
			if (lang_no == 1)
			{
				auction_win_name.text = "Both player has less money then base price.";
			}
			else
			{
				auction_win_name.text = "ÎôÙô´ ç¹ÜæÇ¸è ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
			}
		}

	}

	/// <summary>
	/// Yields for one second and then ends without changing any state.
	/// </summary>
	IEnumerator waitForDualPlayerP1()
	{

		yield return new WaitForSeconds(1);



	}
	/// <summary>
	/// Sells the city to player 2 at Bid_price2 after a second. It is started by player2BidBtn when
	/// player 1's opening balance cannot meet that bid.
	/// </summary>
	IEnumerator waitForDualPlayerP2()
	{

		yield return new WaitForSeconds(1);
		lang_no = PlayerPrefs.GetInt("lang");
		int price2 = PlayerPrefs.GetInt("Player2MoneyDual");
		// No balance check here: Bid_price2 came from sliderP2, whose maxValue is player 2's dual
		// balance as read in OnEnable.
		price2 -= Bid_price2;
		PlayerPrefs.SetInt("Player2MoneyDual", price2);
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().player2Price.text = "₹ " + price2.ToString() + "/-";
		player1BidValue.text = string.Empty;
		player2BidValue.text = string.Empty;
		if (lang_no == 1)
		{
			p1_last_bid.text = "Player 1 - " + "₹ ";
			p2_last_bid.text = "Computer - " + "₹ ";
		}
		else
		{
			p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
			p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
		}
		sliderP1.minValue = 0;
		sliderP2.minValue = 0;
		biddingTxt.text = string.Empty;
		RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
		completeAuctionWinPlayer2();
		auctionWinPanel.SetActive(true);
		if (lang_no == 1)
		{
			auction_win_name.text = "Player 2 bought city in " + "₹ " + Bid_price2 + "/-";
		}
		else
		{
			auction_win_name.text = "ç¹ÜæÇ¸è 2 Ùð àæãÚU ¹¸ÚUèÎæ " + "₹ " + Bid_price2 + "/~ L¤ÂØð ×ð´";
		}

	}

	/// <summary>
	/// The computer's turn, played one second after player 1 acts. It either folds for a player 1
	/// who cannot afford the opening bid, accepts player 1's bid, raises, or passes the decision to
	/// waitForPlayer1.
	/// </summary>
	IEnumerator waitForPlayer2()
	{

		yield return new WaitForSeconds(1);
		lang_no = PlayerPrefs.GetInt("lang");
		// Compares player 1's opening balance with its standing bid. That is only possible here
		// when player 1 could not afford the opening bid in OnEnable.
		if (priceP1 < Bid_price1)
		{
			Debug.Log("----------------------------------");
			if (lang_no == 1)
			{
				biddingTxt.text = "Computer is bidding";
			}
			else
			{
				biddingTxt.text = "·¤´ŒØêÅUÚU ÕôÜè Ü»æ ÚUãæ ãñ";
			}
			Debug.Log("wait for player 2 ienumerator -----------");
			player1FoldBtn();
		}

		else
		{


			// The int overload of Random.Range excludes its upper bound, so this picks 0 to 3, and
			// 0 (one chance in four) means the computer accepts player 1's bid without raising.
			int random = Random.Range(0, 4);
			int player1Money;

			if (random == 0)
			{
				max = Bid_price1;
				maxValueOfPlayer = 1;
				player1Money = PlayerPrefs.GetInt("PlayerMoney");
				if (player1Money >= Bid_price1)
				{
					player1Money -= Bid_price1;
					PlayerPrefs.SetInt("PlayerMoney", player1Money);
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().player1Price.text = "₹ " + player1Money.ToString() + "/-";
					player1BidValue.text = string.Empty;
					player2BidValue.text = string.Empty;
					if (lang_no == 1)
					{
						p1_last_bid.text = "Player 1 - " + "₹ ";
						p2_last_bid.text = "Computer - " + "₹ ";
					}
					else
					{
						p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
						p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
					}
					sliderP1.minValue = 0;
					sliderP2.minValue = 0;
					biddingTxt.text = string.Empty;
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
					completeAuctionWinPlayer();
					auctionWinPanel.SetActive(true);
					if (lang_no == 1)
					{
						auction_win_name.text = "Player 1 bought city in " + "₹ " + Bid_price1 + "/-";
					}
					else
					{
						auction_win_name.text = "ç¹ÜæÇ¸è 1 Ùð àæãÚU ¹¸ÚUèÎæ " + "₹ " + Bid_price1 + "/~ L¤ÂØð ×ð´";
					}
				}
				else
				{
					player1BidValue.text = string.Empty;
					player2BidValue.text = string.Empty;
					if (lang_no == 1)
					{
						p1_last_bid.text = "Player 1 - " + "₹ ";
						p2_last_bid.text = "Computer - " + "₹ ";
					}
					else
					{
						p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
						p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
					}

					sliderP1.minValue = 0;
					sliderP2.minValue = 0;
					biddingTxt.text = string.Empty;
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
					auctionWinPanel.SetActive(true);
					if (lang_no == 1)
					{
						auction_win_name.text = "Both player has less money then base price.";
					}
					else
					{
						auction_win_name.text = "ÎôÙô´ ç¹ÜæÇ¸è ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
					}
				}
			}
			else if (priceP2 > Bid_price2)
			{
				// The least raise is player 1's bid plus 10%, truncated. For example, a bid of 300
				// gives 330, and maxRaise is min(600, priceP2).
				int minRaise = Bid_price1 + (int)(Bid_price1 * 0.1f);
				// The computer never bids more than it owns: short of the least raise, player 1's bid stands.
				int maxRaise = System.Math.Min(Bid_price1 * 2, priceP2);
				// The raise is allowed only if that least raise is within 110% of cityPrice and
				// within the computer's balance. For example, with cityPrice 1000 and player 1 at
				// 1050, the least raise of 1155 exceeds 1100, so the computer declines and player
				// 1 pays 1050.
				if (minRaise <= (cityPrice + (cityPrice * 0.1f)) && minRaise <= priceP2)
				{
					// Above the listed price, the computer bids only the least raise. Otherwise it
					// picks from [minRaise, maxRaise). With cityPrice 1000, a bid of 300 and
					// priceP2 500, that range is 330 to 499. If the two bounds are equal,
					// Random.Range returns minRaise.
					if (minRaise > cityPrice)
					{
						Bid_price2 = minRaise;
					}
					else
					{
						Bid_price2 = Random.Range(minRaise, maxRaise);
					}

					sliderP2.value = Bid_price2;
					player2BidValue.text = "₹ " + Bid_price2.ToString();
					// Uses player 1's current stored balance. Player 1 keeps the turn only if it
					// holds strictly more than the computer's bid, and the next bid must be at
					// least that bid plus one.
					if (PlayerPrefs.GetInt("PlayerMoney") > Bid_price2)
					{
						sliderP1.minValue = Bid_price2 + 1;
						if (lang_no == 1)
						{
							p2_last_bid.text = "Computer - " + "₹ " + Bid_price2.ToString();
							biddingTxt.text = "Player 1 is bidding";
						}
						else
						{
							p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ " + Bid_price2.ToString();
							biddingTxt.text = "ç¹ÜæÇ¸è 1 ÕôÜè Ü»æ ÚUãæ ãñ";
						}

					}
					else
					{
						if (lang_no == 1)
						{
							biddingTxt.text = "Player-1 has less money then base price";
						}
						else
						{
							biddingTxt.text = "ç¹ÜæÇ¸è 1 ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
						}
						player1FoldBtn();
					}

				}
				else
				{
					// The computer declined, so player 1 buys at its own bid. That bid came from
					// sliderP1, whose maxValue is player 1's balance as read in OnEnable.
					max = Bid_price1;
					maxValueOfPlayer = 1;
					player1Money = PlayerPrefs.GetInt("PlayerMoney");
					player1Money -= Bid_price1;
					PlayerPrefs.SetInt("PlayerMoney", player1Money);
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().player1Price.text = "₹ " + player1Money.ToString() + "/-";
					player1BidValue.text = string.Empty;
					player2BidValue.text = string.Empty;
					if (lang_no == 1)
					{
						p1_last_bid.text = "Player 1 - " + "₹ ";
						p2_last_bid.text = "Computer - " + "₹ ";
					}
					else
					{
						p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
						p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
					}
					sliderP1.minValue = 0;
					sliderP2.minValue = 0;
					biddingTxt.text = string.Empty;
					RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
					completeAuctionWinPlayer();
					auctionWinPanel.SetActive(true);
					if (lang_no == 1)
					{
						auction_win_name.text = "Player 1 bought city in " + "₹ " + Bid_price1 + "/-";
					}
					else
					{
						auction_win_name.text = "ç¹ÜæÇ¸è 1 Ùð àæãÚU ¹¸ÚUèÎæ " + "₹ " + Bid_price1 + "/~ L¤ÂØð ×ð´";
					}
				}
			}
			else
			{
				if (lang_no == 1)
				{
					biddingTxt.text = "Computer has less money then base price";
				}
				else
				{
					biddingTxt.text = "·¤´ŒØêÅUÚU ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
				}
				StartCoroutine(waitForPlayer1());
				// Player 1's bid has won: its buttons stay off while waitForPlayer1 settles it.
				yield break;
			}

			// Gives player 1 its controls back after a raise. These lines also run after the
			// accept and fold branches, when the auction panel is already inactive.
			bidBtnP1.interactable = true;
			foldBtnP1.interactable = true;
			sliderP1.interactable = true;
		}
		doubleTap = true;
	}

	/// <summary>
	/// Dual-mode counterpart of player1BidBtn. It commits player 2's slider value and, if player
	/// 1's opening balance cannot meet it, lets waitForDualPlayerP2 award the city to player 2.
	/// </summary>
	public void player2BidBtn()
	{
		lang_no = PlayerPrefs.GetInt("lang");
		btn_click.Play();
		Bid_price2 = (int)sliderP2.value;


		if (lang_no == 1)
		{
			p2_last_bid.text = "Player 2 - " + "₹ " + Bid_price2.ToString();
		}
		else
		{
			p2_last_bid.text = "ç¹ÜæÇ¸è 2 ~ " + "₹ " + Bid_price2.ToString();
		}

		if (priceP1 < Bid_price2)
		{
			if (lang_no == 1)
			{
				biddingTxt.text = "Player-1 has less money then base price";
			}
			else
			{
				biddingTxt.text = "ç¹ÜæÇ¸è 1 ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
			}
			StartCoroutine(waitForDualPlayerP2());
		}
		else
		{

			if (lang_no == 1)
			{
				biddingTxt.text = "Player 1 is bidding";
			}
			else
			{
				biddingTxt.text = "ç¹ÜæÇ¸è 1 ÕôÜè Ü»æ ÚUãæ ãñ";
			}
			// Player 1 must answer with at least one more. For example, a bid of 450 sets
			// sliderP1's minimum to 451.
			Bid_price1 = Bid_price2 + 1;
			player1BidValue.text = "₹ " + Bid_price1;
			sliderP1.minValue = Bid_price1;
		}

		// Player 1 answers only a bid it can meet; otherwise waitForDualPlayerP2 settles the auction.
		bidBtnP1.interactable = priceP1 >= Bid_price2;
		foldBtnP1.interactable = priceP1 >= Bid_price2;
		sliderP1.interactable = priceP1 >= Bid_price2;
		bidBtnP2.interactable = false;
		foldBtnP2.interactable = false;
		sliderP2.interactable = false;

	}

	/// <summary>
	/// Player 1 gives up, and the other side buys at its standing Bid_price2 if its current balance
	/// covers it. Besides the button, it is called by OnEnable and waitForPlayer2 when player 1
	/// cannot go on.
	/// </summary>
	public void player1FoldBtn()
	{
		lang_no = PlayerPrefs.GetInt("lang");
		btn_click.Play();
		max = Bid_price2;
		maxValueOfPlayer = 2;
		int winnerMoney = 0;

		if (MainMenu.isPlayingTypeDual == true)
		{
			// The winner's balance is read from the key for the current mode and written back to
			// the same key.
			winnerMoney = PlayerPrefs.GetInt("Player2MoneyDual");

			if (winnerMoney >= Bid_price2)
			{
				winnerMoney = winnerMoney - Bid_price2;
				PlayerPrefs.SetInt("Player2MoneyDual", winnerMoney);
				RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().player2Price.text = "₹ " + winnerMoney.ToString() + "/-";
				player1BidValue.text = string.Empty;
				player2BidValue.text = string.Empty;
				if (lang_no == 1)
				{
					p1_last_bid.text = "Player 1 - " + "₹ ";
					p2_last_bid.text = "Computer - " + "₹ ";
				}
				else
				{
					p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
					p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
				}
				sliderP1.minValue = 0;
				sliderP2.minValue = 0;
				biddingTxt.text = string.Empty;
				RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
				completeAuctionWinPlayer2();
				auctionWinPanel.SetActive(true);
				if (lang_no == 1)
				{
					auction_win_name.text = "Player 2 bought city in " + "₹ " + Bid_price2 + "/-";
				}
				else
				{
					auction_win_name.text = "ç¹ÜæÇ¸è 2 Ùð àæãÚU ¹¸ÚUèÎæ " + "₹ " + Bid_price2 + "/~ L¤ÂØð ×ð´";
				}
			}
			else
			{
				player1BidValue.text = string.Empty;
				player2BidValue.text = string.Empty;
				if (lang_no == 1)
				{
					p1_last_bid.text = "Player 1 - " + "₹ ";
					p2_last_bid.text = "Computer - " + "₹ ";
				}
				else
				{
					p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
					p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
				}

				sliderP1.minValue = 0;
				sliderP2.minValue = 0;
				biddingTxt.text = string.Empty;
				RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
				auctionWinPanel.SetActive(true);
				if (lang_no == 1)
				{
					auction_win_name.text = "Both player has less money then base price.";
				}
				else
				{
					auction_win_name.text = "ÎôÙô´ ç¹ÜæÇ¸è ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
				}
			}
		}
		else
		{
			winnerMoney = PlayerPrefs.GetInt("Player2Money");

			if (winnerMoney >= Bid_price2)
			{
				winnerMoney = winnerMoney - Bid_price2;
				PlayerPrefs.SetInt("Player2Money", winnerMoney);
				RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().player2Price.text = "₹ " + winnerMoney.ToString() + "/-";
				player1BidValue.text = string.Empty;
				player2BidValue.text = string.Empty;
				if (lang_no == 1)
				{
					p1_last_bid.text = "Player 1 - " + "₹ ";
					p2_last_bid.text = "Computer - " + "₹ ";
				}
				else
				{
					p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
					p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
				}
				sliderP1.minValue = 0;
				sliderP2.minValue = 0;
				biddingTxt.text = string.Empty;
				RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
				completeAuctionWinPlayer2();
				auctionWinPanel.SetActive(true);
				if (lang_no == 1)
				{
					auction_win_name.text = "Computer bought city in " + "₹ " + Bid_price2 + "/-";
				}
				else
				{
					auction_win_name.text = "·¤´ŒØêÅUÚU Ùð àæãÚU ¹¸ÚUèÎæ " + "₹ " + Bid_price2 + "/~ L¤ÂØð ×ð´";
				}
			}
			else
			{
				player1BidValue.text = string.Empty;
				player2BidValue.text = string.Empty;
				if (lang_no == 1)
				{
					p1_last_bid.text = "Player 1 - " + "₹ ";
					p2_last_bid.text = "Computer - " + "₹ ";
				}
				else
				{
					p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
					p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
				}

				sliderP1.minValue = 0;
				sliderP2.minValue = 0;
				biddingTxt.text = string.Empty;
				RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
				auctionWinPanel.SetActive(true);
				if (lang_no == 1)
				{
					auction_win_name.text = "Both player has less money then base price.";
				}
				else
				{
					auction_win_name.text = "ÎôÙô´ ç¹ÜæÇ¸è ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
				}
			}
		}

	}

	/// <summary>
	/// Player 2 gives up, and player 1 buys at its standing Bid_price1 if its current stored
	/// balance covers it. It is also called from OnEnable when a human player 2 cannot afford the
	/// opening bid.
	/// </summary>
	public void player2FoldBtn()
	{
		lang_no = PlayerPrefs.GetInt("lang");
		btn_click.Play();
		max = Bid_price2;
		maxValueOfPlayer = 2;
		int winnerMoney = PlayerPrefs.GetInt("PlayerMoney");

		if (winnerMoney >= Bid_price1)
		{
			winnerMoney = winnerMoney - Bid_price1;
			PlayerPrefs.SetInt("PlayerMoney", winnerMoney);
			RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().player1Price.text = "₹ " + winnerMoney.ToString() + "/-";
			RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
			completeAuctionWinPlayer();
			auctionWinPanel.SetActive(true);
			if (lang_no == 1)
			{
				auction_win_name.text = "Player 1 bought city in " + "₹ " + Bid_price1 + "/-";
			}
			else
			{
				auction_win_name.text = "ç¹ÜæÇ¸è 1 Ùð àæãÚU ¹¸ÚUèÎæ " + "₹ " + Bid_price1 + "/~ L¤ÂØð ×ð´";
			}
		}
		else
		{
			RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().AuctionPanel.SetActive(false);
			auctionWinPanel.SetActive(true);
			if (lang_no == 1)
			{
				auction_win_name.text = "Both player has less money then base price.";
			}
			else
			{
				auction_win_name.text = "ÎôÙô´ ç¹ÜæÇ¸è ·Ô¤ Âæâ ¥æÏæÚU ×êËØ âð Öè ·¤× Âñâð ãñ";
			}
		}


		// This cleanup runs after either outcome above, unlike player1FoldBtn, which repeats it
		// inside each branch.
		player1BidValue.text = string.Empty;
		player2BidValue.text = string.Empty;
		if (lang_no == 1)
		{
			p1_last_bid.text = "Player 1 - " + "₹ ";
			p2_last_bid.text = "Computer - " + "₹ ";
		}
		else
		{
			p1_last_bid.text = "ç¹ÜæÇ¸è 1 ~ " + "₹ ";
			p2_last_bid.text = "·¤´ŒØêÅUÚU ~ " + "₹ ";
		}
		sliderP1.minValue = 0;
		sliderP2.minValue = 0;
		biddingTxt.text = string.Empty;
		doubleTap2 = false;
		doubleTap = true;


	}

	/// <summary>
	/// Marks player 1's purchase on the board. It clones player 0's HomeImg beside the square's
	/// point, using one fixed coordinate and one rotation for each side: 1–8 at z −3.3 with y 0,
	/// 10–17 at x −4.5 with y 90, 19–26 at z 3.3 with y 180, and 28–35 at x 4.4 with y 270.
	/// </summary>
	void completeAuctionWinPlayer()
	{


		// The first and last squares of each side get a small offset along the row, such as −0.5
		// for square 1 and +0.4 for square 8. Numbers 0, 9, 18, 27 and 36 or above match no range,
		// so they get no house but are still flagged as owned below.
		if (citynoForAuction > 0 && citynoForAuction < 9)
		{
			if (citynoForAuction == 1)
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x - 0.5f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
				home.name = "home" + citynoForAuction;
			}
			else if (citynoForAuction == 8)
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x + 0.4f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
				home.name = "home" + citynoForAuction;
			}
			else
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
				home.name = "home" + citynoForAuction;
			}

			// GameObject.Find looks up the square's cube by exact name, and the tag assigned must
			// be defined in Unity's tag list, or Unity throws when it is set.
			GameObject.Find("Cube (" + citynoForAuction + ")").tag = "home" + citynoForAuction;

		}
		else if (citynoForAuction > 9 && citynoForAuction < 18)
		{
			if (citynoForAuction == 10)
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
				home.name = "home" + citynoForAuction;
			}
			else if (citynoForAuction == 17)
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
				home.name = "home" + citynoForAuction;
			}
			else
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z), Quaternion.Euler(new Vector3(-90, 90, 180)));
				home.name = "home" + citynoForAuction;
			}


			GameObject.Find("Cube (" + citynoForAuction + ")").tag = "home" + citynoForAuction;

		}
		else if (citynoForAuction > 18 && citynoForAuction < 27)
		{
			if (citynoForAuction == 19)
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x + 0.4f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
				home.name = "home" + citynoForAuction;
			}

			else if (citynoForAuction == 26)
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x - 0.5f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
				home.name = "home" + citynoForAuction;
			}
			else
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
				home.name = "home" + citynoForAuction;
			}

			GameObject.Find("Cube (" + citynoForAuction + ")").tag = "home" + citynoForAuction;

		}
		else if (citynoForAuction > 27 && citynoForAuction < 36)
		{
			if (citynoForAuction == 28)
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
				home.name = "home" + citynoForAuction;
			}
			else if (citynoForAuction == 35)
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
				home.name = "home" + citynoForAuction;
			}
			else
			{
				var home = Instantiate(RollDice.playerArray[0].GetComponent<playerMoving>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[0].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z), Quaternion.Euler(new Vector3(-90, 270, 180)));
				home.name = "home" + citynoForAuction;
			}

			GameObject.Find("Cube (" + citynoForAuction + ")").tag = "home" + citynoForAuction;
		}
		// Both static arrays are indexed by square number, so they must have more than 35 entries
		// for the ranges above.
		playerMoving.city[citynoForAuction] = true;
		playerMoving.Player1City[citynoForAuction] = true;

	}

	/// <summary>
	/// Same placement as completeAuctionWinPlayer, but for player 2 or the computer. It clones
	/// player 1's HomeImg, uses the "player2home" name and tag, and sets Player2City.
	/// </summary>
	void completeAuctionWinPlayer2()
	{


		if (citynoForAuction > 0 && citynoForAuction < 9)
		{
			if (citynoForAuction == 1)
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x - 0.5f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
				home.name = "player2home" + citynoForAuction;
			}
			else if (citynoForAuction == 8)
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x + 0.4f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
				home.name = "player2home" + citynoForAuction;
			}
			else
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x, 0.1f, -3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
				home.name = "player2home" + citynoForAuction;
			}

			GameObject.Find("Cube (" + citynoForAuction + ")").tag = "player2home" + citynoForAuction;

		}
		else if (citynoForAuction > 9 && citynoForAuction < 18)
		{
			if (citynoForAuction == 10)
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
				home.name = "player2home" + citynoForAuction;
			}
			else if (citynoForAuction == 17)
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
				home.name = "player2home" + citynoForAuction;
			}
			else
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z), Quaternion.Euler(new Vector3(-90, 90, 180)));
				home.name = "player2home" + citynoForAuction;
			}


			GameObject.Find("Cube (" + citynoForAuction + ")").tag = "player2home" + citynoForAuction;

		}
		else if (citynoForAuction > 18 && citynoForAuction < 27)
		{
			if (citynoForAuction == 19)
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x + 0.4f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
				home.name = "player2home" + citynoForAuction;
			}

			else if (citynoForAuction == 26)
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x - 0.5f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
				home.name = "player2home" + citynoForAuction;
			}
			else
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.x, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
				home.name = "player2home" + citynoForAuction;
			}

			GameObject.Find("Cube (" + citynoForAuction + ")").tag = "player2home" + citynoForAuction;

		}
		else if (citynoForAuction > 27 && citynoForAuction < 36)
		{
			if (citynoForAuction == 28)
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
				home.name = "player2home" + citynoForAuction;
			}
			else if (citynoForAuction == 35)
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
				home.name = "player2home" + citynoForAuction;
			}
			else
			{
				var home = Instantiate(RollDice.playerArray[1].GetComponent<playerMoving>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[1].GetComponent<playerMoving>().points[citynoForAuction].transform.position.z), Quaternion.Euler(new Vector3(-90, 270, 180)));
				home.name = "player2home" + citynoForAuction;
			}

			GameObject.Find("Cube (" + citynoForAuction + ")").tag = "player2home" + citynoForAuction;
		}
		// The shared city flag records that the square is owned, and Player2City records that the
		// owner is this side.
		playerMoving.city[citynoForAuction] = true;
		playerMoving.Player2City[citynoForAuction] = true;

	}

	/// <summary>
	/// Handler for the timer's Elapsed event, so it runs on a thread-pool thread. It clears the
	/// lock flag and disables the timer, so the timer fires only once after it is started.
	/// </summary>
	public void resetFlag()
	{
		buttonLocked = false;
		buttonLockTimer.Enabled = false;
	}
}
