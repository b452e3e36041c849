using Xunit;

/// <summary>The two faults mended by following the jobs.</summary>
public class FaultTests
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

		Assert.Equal("₹ 18300/-", Game.Label("player1Price"));
		Assert.Equal("₹ 20200/-", Game.Label("player2Price"));
		Assert.Equal(20200, Game.Money("Player2MoneyDual"));
	}

	[Fact]
	public void ComputerStartsAFreshInstallWithTwentyThousandAndBuys()
	{
		Game.Board(english: false);

		Assert.Equal("₹ 20000/-", Game.Label("player2Price"));
		Game.ComputerRolls(1);
		Assert.True(playerMoving.Player2City[1]);
		Assert.Equal(19000, Game.Money("Player2Money"));
	}
}
