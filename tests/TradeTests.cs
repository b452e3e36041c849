/*
 * Plays a dual trade and checks both players' labels and stored money, then runs two trades with
 * the computer in one game to check that the second still completes.
 */
using Xunit;

/// <summary>Trades: the money each side shows after a dual trade, and a second trade in one game.</summary>
public class TradeTests
{
	[Fact]
	public void DualTradeShowsEachPlayersOwnMoney()
	{
		Game.Board(dual: true);
		Game.TaxAndEndTurn();
		Game.Buy(1);
		Game.Click("endTurn");
		Game.Click("TradeBtn");
		Game.Tap("Cube (1)");
		Game.Set("offerSlider", 1200);
		Game.Click("offer_btn");

		// Player 1 goes from 19500 to 18300 after the 1200 offer, and player 2 from 19000, after
		// paying 1000 for city 1, to 20200.
		Assert.Equal("₹ 18300/-", Game.Label("player1Price"));
		Assert.Equal("₹ 20200/-", Game.Label("player2Price"));
		Assert.Equal(20200, Game.Money("Player2MoneyDual"));
	}

	[Fact]
	public void ASecondTradeInOneGameGoesThrough()
	{
		Game.Board();
		Game.ComputerRolls(1);
		Game.Wait(2.1f);
		Game.Click("TradeBtn");
		Game.Tap("Cube (1)");
		Game.Set("offerSlider", 1500);
		Game.Click("offer_btn");
		Game.Click("OfferCompletedPanelOK");

		Game.ComputerRolls(1);
		Game.Wait(2.1f);
		Game.Click("TradeBtn");
		Game.Tap("Cube (2)");
		Game.Set("offerSlider", 1300);
		Game.Click("offer_btn");

		Assert.Equal("You got computer's city in ₹ 1300", Game.Label("tradeCompletedPanel_Text"));
		Assert.True(playerMoving.Player1City[2]);
	}
}
