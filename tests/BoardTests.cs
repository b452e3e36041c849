/*
 * Plays the board through the Game helper, one rule per test: each test starts a game against the
 * computer or a dual game, sets the roll with a seed and places tokens on squares, then clicks,
 * taps, sets sliders and waits. It then checks labels, PlayerPrefs money, the static ownership
 * arrays on playerMoving, tile colours and which objects are shown. Board or Launch must come
 * first in each test, because it loads the scene and clears the static state that tests share.
 * Roll, Buy, Place and Moved act for the player that RollDice.playerSelected names, so a test must
 * track whose turn it is. Each player starts with 20000.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>What the players do on the board, one short test each.</summary>
public class BoardTests
{
	/// <summary>
	/// Find gives null when no active object has the name (Game.Shown relies on this), so this
	/// throws for a hidden or absent object.
	/// </summary>
	static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	[Fact]
	public void DiceMoveTheTokenSquareBySquareAndTheCameraFollows()
	{
		Game.Board();
		// Seed finds the first seed whose first Range(1, 7) draw is 3, then resets to that seed,
		// so the dice click rolls 3 if the die is the next draw.
		Game.Seed(() => Random.Range(1, 7) == 3);
		Game.Click("diceBtn");
		// The test expects the dice button to be hidden while the token is moving.
		Assert.False(Game.Shown("diceBtn"));
		// The list keeps each new square the token reaches. An expected list of 1, 2, 3 means the
		// token steps one square at a time and stops on square 3 within the 200 frames.
		List<int> squares = new List<int> { Game.Token().playerMoveNo };
		for (int i = 0; i < 200; i++)
		{
			Engine.Frame();
			if (squares[squares.Count - 1] != Game.Token().playerMoveNo) squares.Add(Game.Token().playerMoveNo);
		}
		Assert.Equal(new[] { 1, 2, 3 }, squares);
		Assert.Equal(Scenes.Square(3).x, At("Player").x);
		// The vectors are compared as ToString text, so only their printed digits must agree. The
		// camera takes the square's x, a fixed height of 3.9 and a fixed z of -6.5.
		Assert.Equal(new Vector3(Scenes.Square(3).x, 3.9f, -6.5f).ToString(), At("Main Camera").ToString());

		// On square 12 the expected camera is the other way round: its x is fixed at -4.5 and its
		// z follows the square (z minus 2). One frame is enough for the camera to get there.
		Game.Place(12);
		Engine.Frame();
		Assert.Equal(new Vector3(-4.5f, 3.9f, Scenes.Square(12).z - 2).ToString(), At("Main Camera").ToString());
	}

	[Fact]
	public void PassingStartPaysAThousandWithItsPopup()
	{
		Game.Board();
		Game.Place(34);
		// From square 34 a roll of 3 goes past square 35 and wraps, so the board has 36 squares:
		// 34 + 3 − 36 = 1.
		Game.Roll(3);
		Assert.True(Game.Shown("OneRoundCompletedPopup"));
		Assert.Equal("Player 1 passes 'Start', s/he will recieve ₹ 1000/-", Game.Label("one_round_popupTxt"));
		// Passing Start pays 1000: 20000 + 1000 = 21000, both in PlayerPrefs and in the label.
		Assert.Equal(21000, Game.Money("PlayerMoney"));
		Assert.Equal("₹ 21000/-", Game.Label("player1Price"));

		// The move continues only after the popup is closed, so Moved runs until the token stands
		// on square 1. The city panel for that square then opens.
		Game.Click("one_round_popup_btn");
		Game.Moved();
		Assert.False(Game.Shown("OneRoundCompletedPopup"));
		Assert.Equal(1, Game.Token().playerMoveNo);
		Assert.True(Game.Shown("cityPanel"));

		Game.Click("buy_Btn_cityPanel");
		// The computer's token (playerArray[1]) is placed on square 35. Its roll of 1 wraps to
		// square 0, which also counts as passing Start.
		Game.Place(35, RollDice.playerArray[1].GetComponent<playerMoving>());
		Game.Seed(() => Random.Range(1, 7) == 1);
		Game.Click("endTurn");
		Game.Moved();
		// The computer gets the same payout under its own text and its own key. Player 1's
		// purchase of Agra does not touch Player2Money.
		Assert.Equal("Computer passes 'Start', he will recieve ₹ 1000/-", Game.Label("one_round_popupTxt"));
		Assert.Equal(21000, Game.Money("Player2Money"));
		Assert.Equal("₹ 21000/-", Game.Label("player2Price"));
	}

	[Fact]
	public void EachPlayerBuysTheCityHeLandsOn()
	{
		Game.Board(dual: true);
		Game.Roll(1);
		Assert.Equal("Agra", Game.Label("CityNameTxt"));
		// Square 1 is Agra at a price of 1000, so buying it leaves 20000 − 1000 = 19000.
		Assert.Equal("₹ 1000/-", Game.Label("PriceText"));
		Game.Click("buy_Btn_cityPanel");
		Assert.Equal(19000, Game.Money("PlayerMoney"));
		Assert.Equal("₹ 19000/-", Game.Label("player1Price"));
		// The marker home1 is expected half a unit left of square 1, at a fixed y and z. The
		// city's cube takes the marker's name as its tag.
		Assert.Equal(new Vector3(Scenes.Square(1).x - 0.5f, 0.1f, -3.3f).ToString(), At("home1").ToString());
		Assert.Equal("home1", GameObject.Find("Cube (1)").tag);
		Assert.True(playerMoving.city[1] && playerMoving.Player1City[1]);
		Assert.False(Game.Shown("cityPanel"));

		// Ending the turn passes it to player 2, whose roll of 2 from the start lands on square 2.
		// That city costs 1100, since 20000 − 18900 = 1100.
		Game.Click("endTurn");
		Game.Roll(2);
		Game.Click("buy_Btn_cityPanel");
		// In a dual game player 2's money is kept under Player2MoneyDual. Against the computer it
		// is kept under Player2Money.
		Assert.Equal(18900, Game.Money("Player2MoneyDual"));
		Assert.Equal("₹ 18900/-", Game.Label("player2Price"));
		Assert.Equal("player2home2", GameObject.Find("Cube (2)").tag);
		Assert.True(Game.Shown("player2home2"));
		Assert.True(playerMoving.Player2City[2]);
		Assert.False(playerMoving.Player1City[2]);
	}

	[Fact]
	public void RentMovesFromThePlayerToTheCityOwner()
	{
		Game.Board();
		// Player 1 lands on income tax (square 5) and pays 500, leaving 19500. The computer then
		// rolls 1 onto Agra and buys it (see the computer test), leaving 19000. The wait of 2.1
		// seconds lets the computer's panel close and the turn come back.
		Game.ComputerRolls(1);
		Game.Wait(2.1f);
		Game.Place(0);
		// Player 1 moves from square 0 onto the computer's Agra and pays rent of 100: 19500 − 100
		// = 19400 and 19000 + 100 = 19100.
		Game.Roll(1);

		Assert.True(Game.Shown("RentPanel"));
		Assert.Equal("Player 1", Game.Label("rentGiverName"));
		Assert.Equal("Computer", Game.Label("rentTakerName"));
		Assert.Equal("₹ 100/-", Game.Label("rentValueInRentPanel"));
		Assert.Equal(19400, Game.Money("PlayerMoney"));
		Assert.Equal(19100, Game.Money("Player2Money"));
		Assert.Equal("₹ 19100/-", Game.Label("player2Price"));
		// The rent panel closes by itself after 2 seconds, and then the end-turn button shows.
		Game.Wait(2);
		Assert.False(Game.Shown("RentPanel"));
		Assert.True(Game.Shown("endTurn"));

		// Player 1 buys Agra (19000) and player 2 lands on it, so 100 goes from 20000 down to
		// 19900 and from 19000 up to 19100.
		Game.Board(dual: true);
		Game.Buy(1);
		Game.Click("endTurn");
		Game.Roll(1);
		Assert.Equal("Player 2", Game.Label("rentGiverName"));
		Assert.Equal("Player 1", Game.Label("rentTakerName"));
		Assert.Equal(19100, Game.Money("PlayerMoney"));
		Assert.Equal(19900, Game.Money("Player2MoneyDual"));
		Assert.Equal("₹ 19100/-", Game.Label("player1Price"));
		Assert.Equal("₹ 19900/-", Game.Label("player2Price"));
	}

	[Fact]
	public void TaxChestParkingAndHotelCharge()
	{
		Game.Board(dual: true);
		int[] squares = { 5, 16, 18, 27 };
		string[] panels = { "income_CommunityPanel", "income_CommunityPanel", "ParkingPanel", "HotelPanel" };
		// Each endTurn passes the turn, so the players alternate. Player 1 lands on squares 5 and
		// 18, and player 2 lands on 16 and 27. Each token starts one square short and rolls 1 to
		// land exactly.
		foreach (int i in new[] { 0, 1, 2, 3 })
		{
			Game.Place(squares[i] - 1);
			Game.Roll(1);
			Assert.True(Game.Shown(panels[i]));
			if (i == 0) Assert.Equal("Income Tax", Game.Label("taxName"));
			if (i == 1) Assert.Equal("Community Chest Tax", Game.Label("taxName"));
			// After each panel closes, on its own after 2 seconds, the endTurn click hands the
			// turn to the other player.
			Game.Wait(2);
			Assert.False(Game.Shown(panels[i]));
			Game.Click("endTurn");
		}
		// Player 1 pays 500 + 200 and ends at 19300. Player 2 pays 500 + 500 and ends at 19000,
		// which the label also shows.
		Assert.Equal(20000 - 500 - 200, Game.Money("PlayerMoney"));
		Assert.Equal(20000 - 500 - 500, Game.Money("Player2MoneyDual"));
		Assert.Equal("₹ 19000/-", Game.Label("player2Price"));
	}

	[Fact]
	public void ChanceRepeatsTheMoveOnSevenAndRollsAgainOnTwenty()
	{
		Game.Board(dual: true);
		Game.Place(6);
		// Square 7 gives the chance to repeat the move, so the roll of 1 is made again: 7 + 1 = 8,
		// which is Dehradun. The panel stays up for 1 second before the second move.
		Game.Roll(1);
		Assert.Equal("You have chance to repeat same numbers of moves.", Game.Label("chanceTxt"));
		Game.Wait(1);
		Game.Moved();
		Assert.Equal(8, Game.Token().playerMoveNo);
		Assert.Equal("Dehradun", Game.Label("CityNameTxt"));
		Game.Click("buy_Btn_cityPanel");

		Game.Click("endTurn");
		// Player 2 lands on square 20, the roll-again chance. The dice button stays hidden while
		// the panel shows and comes back after 1 second.
		Game.Place(19);
		Game.Roll(1);
		Assert.Equal("You have chance to roll again.", Game.Label("chanceTxt"));
		Assert.False(Game.Shown("diceBtn"));
		Game.Wait(1);
		Assert.False(Game.Shown("chancePanel"));
		Assert.True(Game.Shown("diceBtn"));
	}

	[Fact]
	public void JailIsLeftByPayingRollingOrAVideo()
	{
		Game.Board();
		// Square 9 is the jail. Each time, player 1 goes back there from square 8, and the turn is
		// never passed in between.
		Game.Place(8);
		Game.Roll(1);
		Assert.True(Game.Shown("JailPanel"));
		// Paying costs 100 (20000 − 100 = 19900). Leaving by a roll costs nothing, so the money
		// stays at 19900.
		Game.Click("jail_PayBtn");
		Assert.Equal(19900, Game.Money("PlayerMoney"));
		Assert.False(Game.Shown("JailPanel"));
		Assert.True(Game.Shown("diceBtn"));

		Game.Place(8);
		Game.Roll(1);
		Game.Click("jail_RollBtn");
		Assert.Equal(19900, Game.Money("PlayerMoney"));
		Assert.False(Game.Shown("JailPanel"));
		Assert.True(Game.Shown("diceBtn"));

		Game.Place(8);
		Game.Roll(1);
		Game.Click("jail_WatchVideoBtn");
		Assert.False(Game.Shown("JailPanel"));
		Assert.True(Game.Shown("diceBtn"));
		// Leaving by a video sets jail_watchVideo on the token.
		Assert.True(Game.Token().jail_watchVideo);

		Game.Place(8);
		Game.Roll(1);
		// With no connection, the video button shows a popup for 2 seconds. Afterwards the jail
		// panel is still open.
		Application.internetReachability = NetworkReachability.NotReachable;
		Game.Click("jail_WatchVideoBtn");
		Assert.True(Game.Shown("InternetCheckPopup"));
		Game.Wait(2);
		Assert.False(Game.Shown("InternetCheckPopup"));
		Assert.True(Game.Shown("JailPanel"));
	}

	[Fact]
	public void EndTurnAndDonePassTheTurn()
	{
		Game.Board(dual: true);
		// After player 1's tax turn, the turn goes to index 1. The sprites on the two player
		// backgrounds swap to show whose turn it is.
		Game.TaxAndEndTurn();
		Assert.Equal(1, RollDice.playerSelected);
		Assert.False(Game.Shown("endTurn"));
		Assert.True(Game.Shown("diceBtn"));
		Assert.Equal("selected", GameObject.Find("player2Bg").GetComponent<Image>().sprite.name);
		Assert.Equal("unselected", GameObject.Find("player1Bg").GetComponent<Image>().sprite.name);

		// Done passes the turn back to player 1. The test then expects all three property buttons
		// to be interactable.
		Game.Click("doneBtn");
		Assert.Equal(0, RollDice.playerSelected);
		Assert.Equal("selected", GameObject.Find("player1Bg").GetComponent<Image>().sprite.name);
		Assert.True(Game.On("TradeBtn") && Game.On("MortgageBtn") && Game.On("RedeemBtn"));
	}

	[Fact]
	public void TheComputerPlaysItsTurnAndHandsItBack()
	{
		Game.Board();
		// ComputerRolls leaves the turn with the computer (index 1) and Trade switched off for
		// player 1.
		Game.ComputerRolls(1);
		Assert.Equal(1, RollDice.playerSelected);
		Assert.False(Game.On("TradeBtn"));
		// The computer's city panel has no buy or auction buttons for the human player.
		Assert.True(Game.Shown("ComputerCityPanel"));
		Assert.False(Game.Shown("buy_Btn_cityPanel") || Game.Shown("auctionBtn"));
		Assert.Equal("Agra", Game.Label("CityNameTxt"));
		int money = Game.Money("PlayerMoney");
		// Clicks on the panel's own buy and auction buttons leave player 1's money as it was. The
		// computer has already paid 1000 for Agra (20000 − 1000 = 19000), and its marker and tag
		// mark the city as its own.
		Game.Click("buy_btn");
		Game.Click("auction_btn");
		Assert.Equal(money, Game.Money("PlayerMoney"));
		Assert.Equal(19000, Game.Money("Player2Money"));
		Assert.Equal("₹ 19000/-", Game.Label("player2Price"));
		Assert.False(playerMoving.Player1City[1]);
		Assert.True(playerMoving.Player2City[1]);
		Assert.Equal("player2home1", GameObject.Find("Cube (1)").tag);
		Assert.True(Game.Shown("player2home1"));

		// After 2.1 seconds the panel closes and the turn returns to player 1, with the dice
		// button shown.
		Game.Wait(2.1f);
		Assert.False(Game.Shown("ComputerCityPanel"));
		Assert.Equal(0, RollDice.playerSelected);
		Assert.True(Game.Shown("diceBtn"));
	}

	[Fact]
	public void AuctionAgainstTheComputer()
	{
		Game.Board();
		// The check requires the first draw after the die, from Range(0, 4), to be 0. With that
		// draw the computer does not outbid player 1.
		Game.Roll(1, () => Random.Range(0, 4) == 0);
		Game.Click("auctionBtn");
		Assert.True(Game.Shown("AuctionPanel"));
		Assert.False(Game.Shown("sliderP2"));
		Assert.Equal("Agra", Game.Label("auc_cityName"));
		Assert.Equal("Player 1 is bidding", Game.Label("biddingTxt"));
		// The slider starts at the base bid of 200.
		Assert.Equal(200, GameObject.Find("sliderP1").GetComponent<Slider>().minValue);

		// Setting the slider fires onValueChanged, which updates the bid label.
		Game.Set("sliderP1", 300);
		Assert.Equal("₹ 300", Game.Label("player1BidValue"));
		Game.Click("bidBtnP1");
		Assert.Equal("Computer is bidding", Game.Label("biddingTxt"));
		Game.Wait(1);
		// Player 1 wins at 300, so 20000 − 300 = 19700, and gets the home1 marker.
		Assert.Equal("Player 1 bought city in ₹ 300/-", Game.Label("auction_win_name"));
		Assert.Equal(19700, Game.Money("PlayerMoney"));
		Assert.True(playerMoving.Player1City[1]);
		Assert.True(Game.Shown("home1"));

		// Closing the win panel ends player 1's turn, and the turn moves to index 1.
		Game.Click("auctionOK");
		Assert.False(Game.Shown("auctionWinPanel"));
		Assert.Equal(1, RollDice.playerSelected);

		// The computer short of its least raise lets player 1's bid stand.
		Game.Launch();
		// PlayerPrefs is set after Launch and before the game starts from the menu. The game
		// therefore begins with the computer holding 320.
		PlayerPrefs.SetInt("Player2Money", 320);
		Game.Click("computerBtn");
		Game.Roll(1, () => Random.Range(0, 4) != 0);
		Game.Click("auctionBtn");
		Game.Set("sliderP1", 300);
		Game.Click("bidBtnP1");
		Game.Wait(1);
		Assert.Equal("Player 1 bought city in ₹ 300/-", Game.Label("auction_win_name"));
		// The computer's 320 is still untouched, so it made no bid.
		Assert.Equal(320, Game.Money("Player2Money"));

		// The computer with only the base price: player 1's winning bid is settled with its buttons off.
		Game.Launch();
		// The computer holds exactly the base price of 200.
		PlayerPrefs.SetInt("Player2Money", 200);
		Game.Click("computerBtn");
		Game.Roll(1, () => Random.Range(0, 4) != 0);
		Game.Click("auctionBtn");
		// The slider is left at its minimum, so player 1 bids the base of 200.
		Game.Click("bidBtnP1");
		Game.Wait(1);
		// After 1 second the message shows and player 1's fold button is off. One second later the
		// win at 200 is settled.
		Assert.Equal("Computer has less money then base price", Game.Label("biddingTxt"));
		Assert.False(Game.On("foldBtnP1"));
		Game.Wait(1);
		Assert.Equal("Player 1 bought city in ₹ 200/-", Game.Label("auction_win_name"));
	}

	[Fact]
	public void AuctionBetweenTwoPlayers()
	{
		Game.Board(dual: true);
		Game.Roll(1);
		Game.Click("auctionBtn");
		Game.Set("sliderP1", 300);
		Game.Click("bidBtnP1");
		Assert.Equal("Player 2 is bidding", Game.Label("biddingTxt"));
		// Player 1's bid button is off while player 2 is bidding.
		Assert.False(Game.On("bidBtnP1"));
		Game.Set("sliderP2", 400);
		Game.Click("bidBtnP2");
		Assert.Equal("Player 1 is bidding", Game.Label("biddingTxt"));
		// Folding ends the auction at once, with no wait. Player 2 pays 20000 − 400 = 19600, and
		// player 1 keeps 20000.
		Game.Click("foldBtnP1");

		Assert.Equal("Player 2 bought city in ₹ 400/-", Game.Label("auction_win_name"));
		Assert.Equal(19600, Game.Money("Player2MoneyDual"));
		Assert.Equal(20000, Game.Money("PlayerMoney"));
		Assert.True(playerMoving.Player2City[1]);
		Assert.True(Game.Shown("player2home1"));
		Game.Click("auctionOK");
		Assert.Equal(1, RollDice.playerSelected);

		// Player 1 short of player 2's bid: player 2's win is settled with player 1's buttons off.
		Game.Launch();
		// Player 1 starts with 300, which is below player 2's bid of 400.
		PlayerPrefs.SetInt("PlayerMoney", 300);
		Game.Click("dualPlayerBtn");
		Game.Roll(1);
		Game.Click("auctionBtn");
		Game.Set("sliderP1", 300);
		Game.Click("bidBtnP1");
		Game.Set("sliderP2", 400);
		Game.Click("bidBtnP2");
		Assert.False(Game.On("bidBtnP1"));
		Game.Wait(1);
		Assert.Equal("Player 2 bought city in ₹ 400/-", Game.Label("auction_win_name"));
		Assert.Equal(19600, Game.Money("Player2MoneyDual"));
	}

	[Fact]
	public void MortgagePaysOutAndPaintsTheTileRed()
	{
		Game.Board(dual: true);
		// The tax turn passes play to player 2, who buys Agra for 1000 and has 19000 left.
		Game.TaxAndEndTurn();
		Game.Buy(1);
		Game.Click("MortgageBtn");
		Assert.True(Game.Shown("MortgagePanel"));
		// While the panel is open, the tiles of the player's own cities show white and the others
		// gray.
		Assert.Equal(Color.white, Game.Tile(1));
		Assert.Equal(Color.gray, Game.Tile(2));
		Assert.False(Game.On("TradeBtn"));

		// Two taps give a single payout of 500: 19000 + 500 = 19500. The city is then marked as
		// mortgaged and its tile turns red.
		Game.Tap("Cube (1)");
		Game.Tap("Cube (1)");
		Assert.Equal(19500, Game.Money("Player2MoneyDual"));
		Assert.Equal("₹ 19500/-", Game.Label("player2Price"));
		Assert.True(playerMoving.player2Mort_city[1]);
		Assert.Equal(Color.red, Game.Tile(1));

		// Cancel returns the other tiles to white, but the mortgaged tile stays red, and Trade is
		// back on.
		Game.Click("MortgagePanelCancel");
		Assert.False(Game.Shown("MortgagePanel"));
		Assert.Equal(Color.white, Game.Tile(2));
		Assert.Equal(Color.red, Game.Tile(1));
		Assert.True(Game.On("TradeBtn"));

		// Against the computer, a tap on its city during its turn, the panel still open, mortgages nothing.
		Game.Board();
		Game.ComputerRolls(1);
		Game.Wait(2.1f);
		// The computer owns Agra and player 1 buys square 3. After endTurn the turn is the
		// computer's while the mortgage panel is still open.
		Game.Buy(3);
		Game.Click("MortgageBtn");
		Game.Click("endTurn");
		int money = Game.Money("PlayerMoney");
		Game.Tap("Cube (1)");
		// Tapping the computer's city changes no money and marks no mortgage on either side.
		Assert.Equal(money, Game.Money("PlayerMoney"));
		Assert.False(playerMoving.mortCity[1] || playerMoving.player2Mort_city[1]);
	}

	[Fact]
	public void RedeemBuysBackAMortgagedCity()
	{
		Game.Board(dual: true);
		Game.TaxAndEndTurn();
		Game.Buy(1);
		Game.Click("MortgageBtn");
		// After the mortgage, player 2 holds 19500.
		Game.Tap("Cube (1)");
		Game.Click("MortgagePanelCancel");

		Game.Click("RedeemBtn");
		Assert.True(Game.Shown("RedeemPanel"));
		Assert.Equal(Color.gray, Game.Tile(2));
		// While redeeming, the other tiles are gray and Mortgage is off.
		Assert.False(Game.On("MortgageBtn"));
		// Redeeming costs 500 (19500 − 500 = 19000), clears the mortgage flag and turns the tile
		// white.
		Game.Tap("Cube (1)");
		Assert.Equal(19000, Game.Money("Player2MoneyDual"));
		Assert.Equal("₹ 19000/-", Game.Label("player2Price"));
		Assert.False(playerMoving.player2Mort_city[1]);
		Assert.Equal(Color.white, Game.Tile(1));

		Game.Click("RedeemPanelCancel");
		Assert.False(Game.Shown("RedeemPanel"));
		Assert.Equal(Color.white, Game.Tile(2));
		Assert.True(Game.On("MortgageBtn"));
	}

	[Fact]
	public void TradeBuysTheComputersCity()
	{
		Game.Board();
		// The computer owns Agra, and player 1 holds 19500 after the tax.
		Game.ComputerRolls(1);
		Game.Wait(2.1f);
		Game.Click("TradeBtn");
		// Cancelling the trade panel first returns the tiles to white.
		Game.Click("TradePanelCancel");
		Assert.False(Game.Shown("TradePanel"));
		Assert.Equal(Color.white, Game.Tile(2));

		Game.Click("TradeBtn");
		Assert.Equal(Color.white, Game.Tile(1));
		Assert.Equal(Color.gray, Game.Tile(2));
		// A tap on the computer's city closes the trade panel and fills in the offer with the
		// city's price of 1000.
		Game.Tap("Cube (1)");
		Assert.False(Game.Shown("TradePanel"));
		Assert.Equal("Agra", Game.Label("tradeCityName"));
		Assert.Equal("₹1000", Game.Label("tradeCityPrice"));
		Game.Set("offerSlider", 1500);
		Game.Click("offer_btn");

		// The offer of 1500 is accepted: player 1 has 19500 − 1500 = 18000 and the computer 19000
		// + 1500 = 20500. Ownership, marker and tag all move to player 1.
		Assert.Equal("You got computer's city in ₹ 1500", Game.Label("tradeCompletedPanel_Text"));
		Assert.Equal(18000, Game.Money("PlayerMoney"));
		Assert.Equal(20500, Game.Money("Player2Money"));
		Assert.Equal("₹ 20500/-", Game.Label("player2Price"));
		Assert.True(playerMoving.Player1City[1]);
		Assert.False(playerMoving.Player2City[1]);
		Assert.True(Game.Shown("home1"));
		Assert.False(Game.Shown("player2home1"));
		Assert.Equal("home1", GameObject.Find("Cube (1)").tag);

		Game.Click("OfferCompletedPanelOK");
		Assert.False(Game.Shown("tradeCompletedPanel"));
		Assert.Equal(Color.white, Game.Tile(2));
	}

	[Fact]
	public void TappedCityShowsItsDetails()
	{
		Game.Board();
		Game.Tap("Cube (1)");
		Assert.True(Game.Shown("cityDetailShowPopup"));
		Assert.Equal("Agra", Game.Label("cityName"));
		Assert.Equal("₹ 1000/-", Game.Label("cityPriceValue"));
		Assert.Equal("₹ 100/-", Game.Label("cityRentValue"));
		Assert.Equal("₹ 500/-", Game.Label("cityMortgageValue"));
		// The city detail popup pauses the game with timeScale 0, and closing it sets timeScale
		// back to 1.
		Assert.Equal(0f, Time.timeScale);

		Game.Click("closeShowPopup");
		Assert.False(Game.Shown("cityDetailShowPopup"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TradeMortgageAndRedeemFollowWhatPlayerOneOwns()
	{
		Game.Board();
		// At the start player 1 owns nothing, and none of the three buttons is on.
		Assert.False(Game.On("TradeBtn") || Game.On("MortgageBtn") || Game.On("RedeemBtn"));
		Game.ComputerRolls(1);
		Game.Wait(2.1f);
		// Once the computer owns a city, Trade is on, but Mortgage stays off while player 1 owns
		// nothing.
		Assert.True(Game.On("TradeBtn"));
		Assert.False(Game.On("MortgageBtn"));

		Game.Buy(6);
		// One frame runs after the purchase before Mortgage is expected to be on.
		Engine.Frame();
		Assert.True(Game.On("MortgageBtn"));
		Assert.False(Game.On("RedeemBtn"));
		Game.Click("MortgageBtn");
		Game.Tap("Cube (6)");
		Game.Click("MortgagePanelCancel");
		// With its only city mortgaged, player 1 can redeem but has nothing left to mortgage.
		Assert.True(Game.On("RedeemBtn"));
		Assert.False(Game.On("MortgageBtn"));
		Assert.Equal("redeemEnable", GameObject.Find("RedeemBtn").GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void OutOfMoneyOpensTheMoneyLessPanelToMortgage()
	{
		Game.Launch();
		// Player 1 starts with 1000 and buys Agra for exactly that amount, so 0 is left.
		PlayerPrefs.SetInt("PlayerMoney", 1000);
		Game.Click("computerBtn");
		Game.Buy(1);
		Game.Click("endTurn");
		// With no money, endTurn opens the panel and does not pass the turn.
		Assert.True(Game.Shown("playerMoneyless_panel"));
		Assert.Equal(0, RollDice.playerSelected);

		Game.Click("playerMoneyLessPanelOK");
		Assert.False(Game.Shown("playerMoneyless_panel"));
		Assert.True(Game.Shown("MortgagePanel"));
		// Mortgaging Agra gives 500, after which endTurn passes the turn to the computer.
		Game.Tap("Cube (1)");
		Game.Click("MortgagePanelCancel");
		Game.Click("endTurn");
		Assert.Equal(1, RollDice.playerSelected);
	}

	[Fact]
	public void ExitAsksAndYesResetsToTheMenu()
	{
		Game.Board();
		Game.Buy(1);
		Game.Click("exit");
		Assert.True(Game.Shown("EXIT_Panel"));
		Assert.Equal(0f, Time.timeScale);
		Game.Click("exit_no");
		Assert.False(Game.Shown("EXIT_Panel"));
		Assert.Equal(1f, Time.timeScale);

		Game.Click("exit");
		Game.Click("exit_yes");
		// Yes loads scene 0 back at the menu. The money bought down to 19000 is back at 20000,
		// ownership is cleared and time runs again.
		Assert.Equal(0, Engine.SceneIndex);
		Assert.True(Game.Shown("computerBtn"));
		Assert.Equal(20000, Game.Money("PlayerMoney"));
		Assert.False(playerMoving.city[1] || playerMoving.Player1City[1]);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RulesPanelOpensPausedAndGoesBack()
	{
		Game.Board();
		// The rules panel pauses the game with timeScale 0, and Back sets it to 1 again.
		Game.Click("rulesBtn");
		Assert.True(Game.Shown("rulesPanel"));
		Assert.Equal(0f, Time.timeScale);
		Game.Click("rulesPanelBackBtn");
		Assert.False(Game.Shown("rulesPanel"));
		Assert.Equal(1f, Time.timeScale);
	}
}
