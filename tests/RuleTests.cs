/*
 * Drives the board game through the Game helper by clicking buttons, tapping tiles, fixing dice
 * and waiting out timed panels, then checks money, ownership and which panels are shown. Balances
 * live in PlayerPrefs and ownership in static arrays on playerMoving, so each test starts with
 * Game.Launch or Game.Board before changing them. Starting money is set after Launch but before
 * the mode button is clicked, so the chosen game starts from that balance. Expected sums are built
 * from a 20000 start, city prices, half-price mortgages and tenth-price rent.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the game rests on.</summary>
public class RuleTests
{
	[Fact]
	public void BuyIsOffBelowThePriceAndOnAtIt()
	{
		// 999 is one below the 1000 price of the city reached by a roll of 1, and 1000 equals it;
		// each pass relaunches so the two balances don't mix.
		foreach (int money in new[] { 999, 1000 })
		{
			Game.Launch();
			PlayerPrefs.SetInt("PlayerMoney", money);
			Game.Click("computerBtn");
			Game.Roll(1);
			Assert.Equal(money >= 1000, Game.On("buy_Btn_cityPanel"));
		}
		// The loop leaves the 1000 case on screen, so buying spends the whole balance: 1000 - 1000
		// = 0.
		Game.Click("buy_Btn_cityPanel");
		Assert.Equal(0, Game.Money("PlayerMoney"));
	}

	[Fact]
	public void NoRentIsPaidOnAMortgagedCity()
	{
		Game.Board();
		Game.Buy(2);
		Game.Click("MortgageBtn");
		Game.Tap("Cube (2)");
		Game.Click("MortgagePanelCancel");
		// The predicate picks a random state in which the computer's next die, Random.Range(1, 7),
		// comes out 2, so it lands on player 1's mortgaged city 2.
		Game.Seed(() => Random.Range(1, 7) == 2);
		Game.Click("endTurn");
		Game.Moved();
		Assert.False(Game.Shown("RentPanel"));
		// The computer keeps its full 20000 because no rent is charged.
		Assert.Equal(20000, Game.Money("Player2Money"));
		Game.Wait(2.1f);

		// The computer's city, mortgaged, where player 1 lands.
		playerMoving.city[3] = playerMoving.Player2City[3] = playerMoving.player2Mort_city[3] = true;
		// Placed on square 2, player 1's roll of 1 lands on city 3, which the line above makes the
		// computer's and mortgaged.
		Game.Place(2);
		Game.Roll(1);
		Assert.False(Game.Shown("RentPanel"));
		Assert.True(Game.Shown("endTurn"));
		// Player 1's balance is 20000 minus the 1100 price of city 2 plus its 550 mortgage value,
		// with no rent taken off.
		Assert.Equal(20000 - 1100 + 550, Game.Money("PlayerMoney"));
	}

	[Fact]
	public void AuctionStartsAtAFifthOfThePriceUnlessBothAreTooPoor()
	{
		Game.Launch();
		PlayerPrefs.SetInt("PlayerMoney", 200);
		PlayerPrefs.SetInt("Player2Money", 199);
		Game.Click("computerBtn");
		Game.Roll(1);
		Game.Click("auctionBtn");
		Assert.True(Game.Shown("AuctionPanel"));
		// The slider floor is a fifth of the 1000 price, 200, which player 1 can just afford, so
		// the auction opens even though the computer has 199.
		Assert.Equal(200, GameObject.Find("sliderP1").GetComponent<Slider>().minValue);

		Game.Launch();
		PlayerPrefs.SetInt("PlayerMoney", 199);
		PlayerPrefs.SetInt("Player2Money", 199);
		Game.Click("computerBtn");
		Game.Roll(1);
		Game.Click("auctionBtn");
		// With both at 199, below the 200 floor, the auction panel stays closed and a message
		// shows instead.
		Assert.False(Game.Shown("AuctionPanel"));
		Assert.Equal("Player and Computer both have less money then base price of the city.", Game.Label("bidPriceLowPanelTxt"));
		Game.Click("bidPriceLowPanelOK");
		Assert.False(Game.Shown("bidPriceLowPanel"));
		// Once the message is dismissed, the turn index moves to 1 and city 1 stays unowned.
		Assert.Equal(1, RollDice.playerSelected);
		Assert.False(playerMoving.city[1]);
	}

	[Fact]
	public void TradeIsAcceptedOnlyAboveATenthOverThePrice()
	{
		Game.Board();
		Game.ComputerRolls(1);
		Game.Wait(2.1f);
		Game.Click("TradeBtn");
		Game.Tap("Cube (1)");
		Game.Set("offerSlider", 1100);
		Game.Click("offer_btn");
		// The 1000 price plus a tenth is 1100, and an offer equal to it is denied, leaving player
		// 1's money and the computer's city as they were.
		Assert.Equal("Denied Your Offer", Game.Label("otherPlayerAcceptanceText"));
		Assert.Equal(19500, Game.Money("PlayerMoney"));
		Assert.True(playerMoving.Player2City[1]);

		Game.Set("offerSlider", 1101);
		Game.Click("offer_btn");
		Assert.True(Game.Shown("tradeCompletedPanel"));
		// One more, 1101, is accepted: 19500 - 1101 = 18399, and the city moves to player 1.
		Assert.Equal(18399, Game.Money("PlayerMoney"));
		Assert.True(playerMoving.Player1City[1]);
	}

	[Fact]
	public void RedeemIsRefusedWhenTheMoneyIsBelowTheMortgageValue()
	{
		Game.Launch();
		PlayerPrefs.SetInt("PlayerMoney", 1000);
		Game.Click("computerBtn");
		Game.Buy(1);
		Game.Click("MortgageBtn");
		Game.Tap("Cube (1)");
		Game.Click("MortgagePanelCancel");
		// Buying city 1 spends all 1000 and mortgaging it returns half, 500; the balance is then
		// dropped to 499, one below that mortgage value.
		Assert.Equal(500, Game.Money("PlayerMoney"));
		PlayerPrefs.SetInt("PlayerMoney", 499);

		Game.Click("RedeemBtn");
		Game.Tap("Cube (1)");
		Assert.True(Game.Shown("PlayerRedeemMoneyLessPanel"));
		Assert.True(playerMoving.mortCity[1]);
		Assert.Equal(499, Game.Money("PlayerMoney"));
		// The refused redeem leaves the city mortgaged and its tile red, and the refusal panel
		// closes after two seconds.
		Assert.Equal(Color.red, Game.Tile(1));
		Game.Wait(2);
		Assert.False(Game.Shown("PlayerRedeemMoneyLessPanel"));
	}

	[Fact]
	public void ComputerBelowZeroMortgagesItsFirstFreeCityAndLosesWithNone()
	{
		Game.Board();
		Game.ComputerRolls(1);
		Game.Wait(2.1f);
		// City 3 is given to the computer unmortgaged, next to city 1 bought on its first roll, so
		// it holds two free cities.
		playerMoving.city[3] = playerMoving.Player2City[3] = true;
		PlayerPrefs.SetInt("Player2Money", -100);
		Game.ComputerRolls(1);
		Assert.True(Game.Shown("ComputerMortPanel"));
		// City 1 is mortgaged and city 3 is not, so the lower index is taken first: -100 + 500 =
		// 400, and the tile turns gray.
		Assert.True(playerMoving.player2Mort_city[1]);
		Assert.False(playerMoving.player2Mort_city[3]);
		Assert.Equal(400, Game.Money("Player2Money"));
		Assert.Equal(Color.gray, Game.Tile(1));
		Game.Wait(2.1f);
		Assert.False(Game.Shown("ComputerMortPanel"));

		playerMoving.player2Mort_city[3] = true;
		PlayerPrefs.SetInt("Player2Money", -100);
		// With city 3 also mortgaged, the computer has no free city left at -100, so player 1
		// wins.
		Game.ComputerRolls(1);
		Assert.True(Game.Shown("WinnerPanel"));
		Assert.Equal("PLAYER - 1", Game.Label("WinningPlayerNameTxt"));
	}

	[Fact]
	public void PlayerIsOutWhenEveryOwnedCityIsMortgaged()
	{
		Game.Launch();
		PlayerPrefs.SetInt("PlayerMoney", 1000);
		Game.Click("dualPlayerBtn");
		Game.Buy(1);
		Game.Click("MortgageBtn");
		Game.Tap("Cube (1)");
		Game.Click("MortgagePanelCancel");
		Game.Click("endTurn");
		Game.Buy(4);
		Game.Click("endTurn");
		Game.Place(4);
		Game.Roll(1);
		Game.Wait(2);
		// Player 1 ends the move at 0 with city 1, its only city, mortgaged.
		Assert.Equal(0, Game.Money("PlayerMoney"));
		Game.Click("endTurn");

		Assert.False(Game.Shown("playerMoneyless_panel"));
		// Ending the turn goes straight to the winner panel, not the moneyless panel, because
		// player 1's only city is mortgaged.
		Assert.True(Game.Shown("WinnerPanel"));
		Assert.Equal("PLAYER - 2", Game.Label("WinningPlayerNameTxt"));
		Game.Click("WinnerPanelOK");
		// Confirming the winner returns to scene 0 and resets both balances to 20000 and the
		// checked ownership and mortgage flags.
		Assert.Equal(0, Engine.SceneIndex);
		Assert.Equal(20000, Game.Money("PlayerMoney"));
		Assert.Equal(20000, Game.Money("Player2MoneyDual"));
		Assert.False(playerMoving.mortCity[1] || playerMoving.Player1City[1] || playerMoving.Player2City[4]);
	}

	[Fact]
	public void TapOnATileIsIgnoredWhileAPanelIsOpen()
	{
		Game.Board();
		Game.Roll(1);
		// The city panel opened by the roll is still up, so a tap on a tile shows no detail popup.
		Game.Tap("Cube (2)");
		Assert.False(Game.Shown("cityDetailShowPopup"));
		Game.Click("buy_Btn_cityPanel");
		Game.Click("MortgageBtn");
		Game.Tap("Cube (2)");
		Assert.False(Game.Shown("cityDetailShowPopup"));
		Game.Click("MortgagePanelCancel");
		Game.Tap("Cube (0)");
		Assert.False(Game.Shown("cityDetailShowPopup"));
		Game.Tap("Cube (2)");
		Assert.True(Game.Shown("cityDetailShowPopup"));
	}

	[Fact]
	public void LandingOnStartAfterSquare35PaysAndPassesTheTurn()
	{
		Game.Board(dual: true);
		Game.TaxAndEndTurn();
		// From square 35, a roll of 1 wraps to square 0, Start, and player 2 gets 1000: 20000 +
		// 1000 = 21000, shown in its label too.
		Game.Place(35);
		Game.Roll(1);
		Assert.Equal(0, Game.Token().playerMoveNo);
		Assert.Equal("Player 2 passes 'Start', s/he will recieve ₹ 1000/-", Game.Label("one_round_popupTxt"));
		Assert.Equal(21000, Game.Money("Player2MoneyDual"));
		Assert.Equal("₹ 21000/-", Game.Label("player2Price"));
		Game.Click("one_round_popup_btn");
		Engine.Frame();
		// Once the popup is closed and a frame runs, the turn passes back to player 1, index 0.
		Assert.Equal(0, RollDice.playerSelected);
	}

	[Fact]
	public void ComputerPaysTaxAndRepeatsItsMoveOnChance()
	{
		Game.Board();
		Game.ComputerRolls(5);
		Assert.True(Game.Shown("income_CommunityPanel"));
		// Rolling 5 lands the computer on a tax square, which costs it 500.
		Assert.Equal(19500, Game.Money("Player2Money"));
		Game.Wait(2.1f);

		Game.Place(6, RollDice.playerArray[1].GetComponent<playerMoving>());
		Game.ComputerRolls(1);
		// From square 6 a roll of 1 reaches chance, which moves the computer the same 1 again to
		// square 8, where it buys the city.
		Assert.Equal("Computer have chance to repeat same number of moves.", Game.Label("chanceTxt"));
		Game.Wait(2);
		Game.Moved();
		Assert.Equal(8, Game.Token().playerMoveNo);
		Assert.True(playerMoving.Player2City[8]);
	}

	[Fact]
	public void ComputerInJailPaysOrRollsAgain()
	{
		Game.Board();
		playerMoving computer = RollDice.playerArray[1].GetComponent<playerMoving>();
		Game.Place(6, computer);
		// A first draw of 2 takes the paying branch: the computer pays 100, ends on square 10 and
		// buys that city for 1600.
		Game.ComputerRolls(3, () => Random.Range(1, 3) == 2 && Random.Range(1, 7) == 1);
		Assert.Equal(10, computer.playerMoveNo);
		Assert.Equal(20000 - 100 - 1600, Game.Money("Player2Money"));
		Game.Wait(2.1f);

		Game.Place(8, computer);
		// A first draw of 1 takes the other branch, so no 100 is paid; only 1700 for city 11 comes
		// off the 18300 left.
		Game.ComputerRolls(1, () => Random.Range(1, 3) == 1 && Random.Range(1, 7) == 2);
		Assert.Equal(11, computer.playerMoveNo);
		Assert.Equal(18300 - 1700, Game.Money("Player2Money"));
	}

	[Fact]
	public void ComputerShortOfTheCityPriceAuctionsIt()
	{
		Game.Launch();
		PlayerPrefs.SetInt("Player2Money", 500);
		Game.Click("computerBtn");
		Game.ComputerRolls(1);
		// With 500, below the 1000 price, the computer opens an auction and player 1 bids first.
		Assert.True(Game.Shown("AuctionPanel"));
		Assert.Equal("Player 1 is bidding", Game.Label("biddingTxt"));
		Game.Click("foldBtnP1");
		// Once player 1 folds, the computer wins at the 200 floor: 500 - 200 = 300, and the turn
		// later returns to player 1.
		Assert.Equal("Computer bought city in ₹ 200/-", Game.Label("auction_win_name"));
		Assert.Equal(300, Game.Money("Player2Money"));
		Assert.True(playerMoving.Player2City[1]);
		Game.Click("auctionOK");
		Game.Wait(2.1f);
		Assert.Equal(0, RollDice.playerSelected);

		Game.Launch();
		PlayerPrefs.SetInt("Player2Money", 150);
		PlayerPrefs.SetInt("PlayerMoney", 599);
		Game.Click("computerBtn");
		Game.ComputerRolls(1);
		Assert.Equal("Both player has less money then base price.", Game.Label("auction_win_name"));
	}

	[Fact]
	public void ComputerPaysRentToPlayerOne()
	{
		Game.Board();
		Game.Buy(2);
		Game.Seed(() => Random.Range(1, 7) == 2);
		Game.Click("endTurn");
		Game.Moved();
		Assert.Equal("Computer", Game.Label("rentGiverName"));
		Assert.Equal("Player 1", Game.Label("rentTakerName"));
		// Rent is a tenth of the 1100 price: the computer drops to 19890 and player 1 rises to
		// 20000 - 1100 + 110 = 19010, shown in its label.
		Assert.Equal(19890, Game.Money("Player2Money"));
		Assert.Equal(20000 - 1100 + 110, Game.Money("PlayerMoney"));
		Assert.Equal("₹ 19010/-", Game.Label("player1Price"));
	}
}
