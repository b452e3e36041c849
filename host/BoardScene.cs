/*
 * Builds the board scene in code: 36 squares placed by Square, a city component on the cube of
 * each square listed in the cities table, player 1, player 2, the computer and one RollDice, then
 * the HUD and the panels. All panels start hidden. The panels and texts are wired to the scripts
 * that open them, and each player is given the same shared references. The shared HUD buttons look
 * up their player through Current when clicked, not while the scene is built, so they follow
 * whatever RollDice.playerArray and playerSelected hold at that moment.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene 1, the board: 36 squares, the players, the HUD and every panel the scripts open.
/// </summary>
public static partial class Scenes
{
	/// <summary>
	/// The 26 cities: board square, name, price, rent and mortgage value. Squares 0 (Start), 5 and 31
	/// (income tax), 7 and 20 (chance), 9 (jail), 16 and 29 (community chest), 18 (parking) and 27
	/// (hotel) are not cities.
	/// </summary>
	static readonly (int square, string name, int price, int rent, int mortgage)[] cities =
	{
		(1, "Agra", 1000, 100, 500), (2, "Ajmer", 1100, 110, 550), (3, "Amritsar", 1200, 120, 600),
		(4, "Bhopal", 1300, 130, 650), (6, "Chandigarh", 1400, 140, 700), (8, "Dehradun", 1500, 150, 750),
		(10, "Goa", 1600, 160, 800), (11, "Guwahati", 1700, 170, 850), (12, "Hyderabad", 1800, 180, 900),
		(13, "Indore", 1900, 190, 950), (14, "Jaipur", 2000, 200, 1000), (15, "Jammu", 2100, 210, 1050),
		(17, "Kanpur", 2200, 220, 1100), (19, "Kochi", 2300, 230, 1150), (21, "Kolkata", 2400, 240, 1200),
		(22, "Lucknow", 2500, 250, 1250), (23, "Ludhiana", 2600, 260, 1300), (24, "Madurai", 2700, 270, 1350),
		(25, "Mysuru", 2800, 280, 1400), (26, "Nagpur", 2900, 290, 1450), (28, "Patna", 3000, 300, 1500),
		(30, "Pune", 3100, 310, 1550), (32, "Shimla", 3200, 320, 1600), (33, "Surat", 3300, 330, 1650),
		(34, "Chennai", 3400, 340, 1700), (35, "Mumbai", 3500, 350, 1750)
	};

	/// <summary>
	/// Where square i lies: 0 to 9 along z = -3.3, 9 to 18 along x = -4.5, 18 to 27 along z = 3.3 and
	/// 27 to 35 along x = 4.4, with the corners 0, 9, 18 and 27.
	/// </summary>
	public static Vector3 Square(int i)
	{
		// Each step along the first side is 8.9 / 9, about 0.989, so i = 0 gives x = 4.4 and i = 9
		// gives x = -4.5. Square 9 is returned here, and it is the same point the second branch
		// would give, so the corner is shared.
		if (i <= 9) return new Vector3(4.4f - i * 8.9f / 9, 0, -3.3f);
		// The side is 6.6 long and split into 9 steps, so i = 18 gives z = -3.3 + 6.6 = 3.3, which
		// is where the third side starts.
		if (i <= 18) return new Vector3(-4.5f, 0, -3.3f + (i - 9) * 6.6f / 9);
		// i = 27 gives x = -4.5 + 8.9 = 4.4, the last corner.
		if (i <= 27) return new Vector3(-4.5f + (i - 18) * 8.9f / 9, 0, 3.3f);
		// Only eight steps are taken here, because i stops at 35, so square 35 sits at z of about
		// -2.57, one step before square 0 at z = -3.3. Any i above 35 keeps going along this line,
		// and a negative i falls into the first branch with x above 4.4.
		return new Vector3(4.4f, 0, 3.3f - (i - 27) * 6.6f / 9);
	}

	/// <summary>
	/// The shared HUD buttons act for the player whose turn it is, and for player 1 on the computer's turn.
	/// </summary>
	static MainPlayerMove Current()
	{
		// On the computer's turn, playerArray[1] holds the enemyMovement object, which has no
		// MainPlayerMove. GetComponent then returns null, and the buttons act for playerArray[0].
		MainPlayerMove player = RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>();
		return player != null ? player : RollDice.playerArray[0].GetComponent<MainPlayerMove>();
	}

	/// <summary>
	/// This is registered as scene 1's builder. Sections are built in dependency order, so each
	/// panel or text already exists when a component field is set to it.
	/// </summary>
	static void BuildBoard()
	{
		// Sounds makes a fresh SoundManager and three sources for this scene. The click source is
		// handed to almost every manager below, the dice source goes to RollDice and the move
		// source goes to each player.
		SoundManager sounds = Sounds();
		AudioSource click = sounds.click_btn, dice = sounds.dice, move = sounds.move;
		// Each scene makes its own Admanager, so Admanager.Instance is set to this scene's manager
		// when it wakes.
		Make("Admanager").AddComponent<Admanager>();

		// The squares: a point where the tokens stand, a tile that is coloured, and a cube that is tapped.
		GameObject popup = Make("cityDetailShowPopup", null, false);
		// There is one popup for the whole board. All 26 city components get these same five
		// references, so they share one set of popup texts and one image.
		Text popupName = Label("cityName", "", popup), popupMortgage = Label("cityMortgageValue", "", popup);
		Text popupRent = Label("cityRentValue", "", popup), popupPrice = Label("cityPriceValue", "", popup);
		Image popupImg = Picture("cityImg", popup);
		// Both arrays are indexed by square number, 0 to 35. points is later handed to every
		// player, and Screen compares a token's position with points[playerMoveNo] to report
		// whether it stands on its square.
		GameObject[] points = new GameObject[36];
		GameObject[] cubes = new GameObject[36];
		for (int i = 0; i < 36; i++)
		{
			points[i] = Make("Point (" + i + ")");
			points[i].transform.position = Square(i);
			// The tile carries the MeshRenderer, and Screen reports its material colour, so
			// recolouring a square shows up as a change on this object.
			GameObject tile = Make("c" + i);
			tile.transform.position = Square(i);
			tile.AddComponent<MeshRenderer>();
			// The cube carries the BoxCollider. The tap command finds it by the name "Cube (n)"
			// through GameObject.Find.
			cubes[i] = Make("Cube (" + i + ")");
			cubes[i].transform.position = Square(i);
			cubes[i].AddComponent<BoxCollider>();
		}
		// These parallel arrays are indexed by table order, not by square. cityPanelPoints maps
		// back to the square: for example, j = 4 gives square 6, Chandigarh, price 1400, rent 140
		// and mortgage 700.
		string[] cityName = new string[26];
		int[] cityPanelPoints = new int[26], PriceValue = new int[26], RentValue = new int[26], MortgageValue = new int[26];
		for (int j = 0; j < 26; j++)
		{
			cityPanelPoints[j] = cities[j].square;
			cityName[j] = cities[j].name;
			PriceValue[j] = cities[j].price;
			RentValue[j] = cities[j].rent;
			MortgageValue[j] = cities[j].mortgage;
			// Only city squares get a city component, so the ten other cubes have none. The
			// table's squares must be distinct and lie within 0 to 35, because they index cubes.
			city c = cubes[cities[j].square].AddComponent<city>();
			c.pos = cities[j].square;
			c.iscity = true;
			c.city_name = cities[j].name;
			c.city_price = cities[j].price;
			c.rent_value = cities[j].rent;
			c.mortgage_value = cities[j].mortgage;
			// Every city gets a sprite of the same name, made fresh for each one.
			c.city_img = Art("city_img");
			c.cityDetailShowPopup = popup;
			c.cityName = popupName;
			c.cityMortgageValue = popupMortgage;
			c.cityRentValue = popupRent;
			c.cityPriceValue = popupPrice;
			c.cityImg = popupImg;
		}
		GameObject homeImg = Engine.Prefab("HomeImg");

		// The players: player 1, and player 2 or the computer, which RollDice chooses between.
		MainPlayerMove player = Make("Player").AddComponent<MainPlayerMove>();
		// Both the second player and the computer are created. RollDice keeps only one of them
		// active, based on MainMenu.isPlayingTypeDual.
		MainPlayerMove player2 = Make("Player2").AddComponent<MainPlayerMove>();
		enemyMovement computer = Make("Computer").AddComponent<enemyMovement>();
		RollDice rollDice = Make("RollDice").AddComponent<RollDice>();
		rollDice.tag = "ui";
		rollDice.player = player.gameObject;
		rollDice.player2 = player2.gameObject;
		rollDice.computer = computer.gameObject;
		rollDice.dice = dice;
		// The extra-coin panel starts hidden and is reachable only through RollDice.
		rollDice.getExtraCoinPanel = Make("getExtraCoinPanel", null, false);

		GameObject mainCamera = Make("Main Camera");
		// The MainCamera tag is what Unity's Camera.main looks up.
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<CameraController>();
		// showPopupOnclick receives the same shared popup as the cities, and its closeShowPopup is
		// the popup's close button.
		showPopupOnclick popupOnclick = mainCamera.AddComponent<showPopupOnclick>();
		popupOnclick.cityDetailShowPopup = popup;
		Btn("closeShowPopup", popupOnclick.closeShowPopup, popup);

		// The HUD.
		Sprite selected = Art("selected"), unselected = Art("unselected");
		// Player 1 starts highlighted, matching RollDice.playerSelected, which starts at 0.
		Image player1Bg = Picture("player1Bg"), player2Bg = Picture("player2Bg");
		player1Bg.sprite = selected;
		player2Bg.sprite = unselected;
		Text player1Name = Label("player1Name", "Player 1"), player1Price = Label("player1Price", "");
		Text player2Name = Label("player2Name", "Player 2"), player2Price = Label("player2Price", "");
		// The dice button calls the single RollDice directly, which rolls for
		// playerArray[playerSelected] and not through Current.
		Button diceBtn = Btn("diceBtn", rollDice.dice_roll);
		Button TradeBtn = Btn("TradeBtn", null), MortgageBtn = Btn("MortgageBtn", null), RedeemBtn = Btn("RedeemBtn", null);
		// TMRPanelMAnager sits on the trade button's object and handles all three buttons. Its
		// panels and click sound are assigned further down, once those panels exist.
		TMRPanelMAnager tmr = TradeBtn.gameObject.AddComponent<TMRPanelMAnager>();
		TradeBtn.onClick.AddListener(tmr.tradeBtn);
		MortgageBtn.onClick.AddListener(tmr.mortBtn);
		RedeemBtn.onClick.AddListener(tmr.redeemBtn);
		Btn("doneBtn", tmr.doneBtn);
		// Each lambda calls Current() at click time, so one button serves whichever human has the
		// turn. endTurn starts hidden, and the humans are handed it to show.
		Button endTurn = Btn("endTurn", () => Current().endTurnFun());
		endTurn.gameObject.SetActive(false);
		Btn("exit", () => Current().exit());
		Btn("rulesBtn", () => Current().rulesBtn());
		// The three buttons start with their enable sprites. Every player is also given the
		// disable sprites to swap in.
		Sprite tradeEnable = Art("tradeEnable"), mortgageEnable = Art("mortgageEnable"), redeemEnable = Art("redeemEnable");
		TradeBtn.GetComponent<Image>().sprite = tradeEnable;
		MortgageBtn.GetComponent<Image>().sprite = mortgageEnable;
		RedeemBtn.GetComponent<Image>().sprite = redeemEnable;

		// The panels, hidden until a script opens them.
		GameObject cityPanel = Make("cityPanel", null, false);
		// These four texts live under the hidden cityPanel. They go only to the two humans; the
		// computer gets its own copies further down.
		Text CityNameTxt = Label("CityNameTxt", "", cityPanel), RentTxt = Label("RentTxt", "", cityPanel);
		Text MortgageTxt = Label("MortgageTxt", "", cityPanel), PriceText = Label("PriceText", "", cityPanel);
		// The buy button gets no listener here. It is handed to both humans as buy_Btn_cityPanel.
		Button buy = Btn("buy_Btn_cityPanel", null, cityPanel);
		Btn("auctionBtn", () => Current().auctionBtn(), cityPanel);

		GameObject RentPanel = Make("RentPanel", null, false);
		Image rentGiverImg = Picture("rentGiverImg", RentPanel), rentTakerImg = Picture("rentTakerImg", RentPanel);
		Text rentGiverName = Label("rentGiverName", "", RentPanel), rentTakerName = Label("rentTakerName", "", RentPanel);
		Text rentValueInRentPanel = Label("rentValueInRentPanel", "", RentPanel);
		GameObject income_CommunityPanel = Make("income_CommunityPanel", null, false);
		Text taxName = Label("taxName", "", income_CommunityPanel);
		GameObject ParkingPanel = Make("ParkingPanel", null, false), HotelPanel = Make("HotelPanel", null, false);
		GameObject chancePanel = Make("chancePanel", null, false);
		Text chanceTxt = Label("chanceTxt", "", chancePanel);
		GameObject JailPanel = Make("JailPanel", null, false);
		// The three jail buttons get no listeners here and are handed to both humans.
		Button jail_PayBtn = Btn("jail_PayBtn", null, JailPanel), jail_RollBtn = Btn("jail_RollBtn", null, JailPanel);
		Button jail_WatchVideoBtn = Btn("jail_WatchVideoBtn", null, JailPanel);
		GameObject InternetCheckPopup = Make("InternetCheckPopup", null, false);
		GameObject OneRoundCompletedPopup = Make("OneRoundCompletedPopup", null, false);
		Text one_round_popupTxt = Label("one_round_popupTxt", "", OneRoundCompletedPopup);
		Button one_round_popup_btn = Btn("one_round_popup_btn", null, OneRoundCompletedPopup);
		GameObject bidPriceLowPanel = Make("bidPriceLowPanel", null, false);
		Text bidPriceLowPanelTxt = Label("bidPriceLowPanelTxt", "", bidPriceLowPanel);
		Btn("bidPriceLowPanelOK", () => Current().bidPriceLowPanelOK(), bidPriceLowPanel);
		GameObject playerMoneyless_panel = Make("playerMoneyless_panel", null, false);
		Btn("playerMoneyLessPanelOK", () => Current().playerMoneyLessPanelOK(), playerMoneyless_panel);
		GameObject EXIT_Panel = Make("EXIT_Panel", null, false);
		Btn("exit_yes", () => Current().exit_yes(), EXIT_Panel);
		Btn("exit_no", () => Current().exit_no(), EXIT_Panel);
		GameObject rulesPanel = Make("rulesPanel", null, false);
		Btn("rulesPanelBackBtn", () => Current().rulesPanelBackBtn(), rulesPanel);
		GameObject ComputerMortPanel = Make("ComputerMortPanel", null, false);

		GameObject resetValuesObj = Make("resetValuesObj");
		// The tag pair here, and in WinManager, is in the order home then player2home; home is
		// player 1's tagName and player2home is player 2's.
		resetValuesObj.AddComponent<resetValuesManager>().tagName = new[] { "home", "player2home" };
		GameObject WinnerPanel = Make("WinnerPanel", null, false);
		Text WinningPlayerNameTxt = Label("WinningPlayerNameTxt", "", WinnerPanel);
		// WinManager sits on the panel it hides, and its cancel method is the panel's OK button.
		WinManager win = WinnerPanel.AddComponent<WinManager>();
		win.winner_panel = WinnerPanel;
		win.tagName = new[] { "home", "player2home" };
		win.btn_click = click;
		Btn("WinnerPanelOK", win.cancel, WinnerPanel);

		// The auction.
		GameObject auctionWinPanel = Make("auctionWinPanel", null, false);
		// The auction win panel and its name text are built before AuctionManager because the
		// manager is given both.
		Text auction_win_name = Label("auction_win_name", "", auctionWinPanel);
		auctionOK auctionOk = auctionWinPanel.AddComponent<auctionOK>();
		auctionOk.auctionWinPanel = auctionWinPanel;
		auctionOk.btn_click = click;
		Btn("auctionOK", auctionOk.ok, auctionWinPanel);
		GameObject AuctionPanel = Make("AuctionPanel", null, false);
		AuctionManager auction = AuctionPanel.AddComponent<AuctionManager>();
		auction.auc_cityName = Label("auc_cityName", "", AuctionPanel);
		auction.biddingTxt = Label("biddingTxt", "", AuctionPanel);
		auction.p1_last_bid = Label("p1_last_bid", "", AuctionPanel);
		auction.p2_last_bid = Label("p2_last_bid", "", AuctionPanel);
		auction.player1BidValue = Label("player1BidValue", "", AuctionPanel);
		auction.player2BidValue = Label("player2BidValue", "", AuctionPanel);
		// Sliders are made with Make plus Slider, and the set command finds them by these names.
		auction.sliderP1 = Make("sliderP1", AuctionPanel).AddComponent<Slider>();
		auction.sliderP2 = Make("sliderP2", AuctionPanel).AddComponent<Slider>();
		auction.bidBtnP1 = Btn("bidBtnP1", auction.player1BidBtn, AuctionPanel);
		auction.foldBtnP1 = Btn("foldBtnP1", auction.player1FoldBtn, AuctionPanel);
		auction.bidBtnP2 = Btn("bidBtnP2", auction.player2BidBtn, AuctionPanel);
		auction.foldBtnP2 = Btn("foldBtnP2", auction.player2FoldBtn, AuctionPanel);
		auction.auctionWinPanel = auctionWinPanel;
		auction.auction_win_name = auction_win_name;
		auction.btn_click = click;

		// Trade, mortgage and redeem.
		GameObject tradeCompletedPanel = Make("tradeCompletedPanel", null, false);
		Text tradeCompletedPanel_Text = Label("tradeCompletedPanel_Text", "", tradeCompletedPanel);
		OfferCompletedPanelOK offerCompleted = tradeCompletedPanel.AddComponent<OfferCompletedPanelOK>();
		offerCompleted.offerCompletedPanel = tradeCompletedPanel;
		offerCompleted.btn_click = click;
		Btn("OfferCompletedPanelOK", offerCompleted.ok, tradeCompletedPanel);
		GameObject tradeOfferPanel = Make("tradeOfferPanel", null, false);
		TradeOfferPanelManager offer = tradeOfferPanel.AddComponent<TradeOfferPanelManager>();
		// The trade city texts live on the offer panel, but they are handed to TradeManagerScript
		// further down, not to the offer manager.
		Text tradeCityName = Label("tradeCityName", "", tradeOfferPanel), tradeCityPrice = Label("tradeCityPrice", "", tradeOfferPanel);
		offer.offerGiver = Label("offerGiver", "", tradeOfferPanel);
		offer.offerTaker = Label("offerTaker", "", tradeOfferPanel);
		offer.P1Img = Picture("P1Img", tradeOfferPanel).gameObject;
		offer.P2Img = Picture("P2Img", tradeOfferPanel).gameObject;
		offer.p1 = Art("p1");
		offer.p2 = Art("p2");
		offer.playerOffer = Label("playerOffer", "", tradeOfferPanel);
		offer.otherPlayerAcceptanceText = Label("otherPlayerAcceptanceText", "", tradeOfferPanel);
		offer.slider = Make("offerSlider", tradeOfferPanel).AddComponent<Slider>();
		offer.offer_btn = Btn("offer_btn", null, tradeOfferPanel);
		offer.tradeOfferPanel = tradeOfferPanel;
		offer.tradeCompletedPanel = tradeCompletedPanel;
		offer.tradeCompletedPanel_Text = tradeCompletedPanel_Text;
		offer.btn_click = click;
		Btn("tradeOfferPanelCancel", offer.cancelBtn, tradeOfferPanel);
		GameObject TradePanel = Make("TradePanel", null, false);
		TradeManagerScript trade = TradePanel.AddComponent<TradeManagerScript>();
		// This pair is in the reverse order from the one given to resetValuesManager and
		// WinManager.
		trade.tagName = new[] { "player2home", "home" };
		trade.tradePanel = TradePanel;
		trade.tradeOfferPanel = tradeOfferPanel;
		trade.tradeCityName = tradeCityName;
		trade.tradeCityPrice = tradeCityPrice;
		trade.btn_click = click;
		Btn("TradePanelCancel", trade.cancelBtn, TradePanel);

		GameObject MortgagePanel = Make("MortgagePanel", null, false);
		MortgageManagerScript mortgage = MortgagePanel.AddComponent<MortgageManagerScript>();
		mortgage.MortgagePanel = MortgagePanel;
		mortgage.btn_click = click;
		Btn("MortgagePanelCancel", mortgage.cancelBtn, MortgagePanel);
		GameObject PlayerRedeemMoneyLessPanel = Make("PlayerRedeemMoneyLessPanel", null, false);
		GameObject RedeemPanel = Make("RedeemPanel", null, false);
		RedeemManagerScript redeem = RedeemPanel.AddComponent<RedeemManagerScript>();
		redeem.RedeemPanel = RedeemPanel;
		redeem.PlayerRedeemMoneyLessPanel = PlayerRedeemMoneyLessPanel;
		redeem.btn_click = click;
		Btn("RedeemPanelCancel", redeem.cancelBtn, RedeemPanel);
		// TMRPanelMAnager is completed only here, after the trade, mortgage and redeem panels
		// exist.
		tmr.MortgagePanel = MortgagePanel;
		tmr.RedeemPanel = RedeemPanel;
		tmr.TradePanel = TradePanel;
		tmr.btn_click = click;

		// What each player's scripts are given: the same board, HUD and panels for all three.
		Sprite rent_p1Img = Art("rent_p1Img"), rent_p2Img = Art("rent_p2Img");
		Sprite tradeDisable = Art("tradeDisable"), mortgageDisable = Art("mortgageDisable"), redeemDisable = Art("redeemDisable");
		// Arrays are reference types, so all three players hold the same points and city arrays; a
		// change made through one is seen by the others.
		playerMoving[] players = { player, player2, computer };
		foreach (playerMoving p in players)
		{
			// All three tokens start on square 0.
			p.transform.position = Square(0);
			p.resetValuesObj = resetValuesObj;
			p.OneRoundCompletedPopup = OneRoundCompletedPopup;
			p.one_round_popupTxt = one_round_popupTxt;
			p.one_round_popup_btn = one_round_popup_btn;
			p.points = points;
			p.HomeImg = homeImg;
			p.diceBtn = diceBtn;
			p.TradeBtn = TradeBtn;
			p.MortgageBtn = MortgageBtn;
			p.RedeemBtn = RedeemBtn;
			p.cityName = cityName;
			p.cityPanelPoints = cityPanelPoints;
			p.RentValue = RentValue;
			p.MortgageValue = MortgageValue;
			p.PriceValue = PriceValue;
			p.RentPanel = RentPanel;
			p.income_CommunityPanel = income_CommunityPanel;
			p.AuctionPanel = AuctionPanel;
			p.JailPanel = JailPanel;
			p.ParkingPanel = ParkingPanel;
			p.HotelPanel = HotelPanel;
			p.chancePanel = chancePanel;
			p.WinnerPanel = WinnerPanel;
			p.bidPriceLowPanel = bidPriceLowPanel;
			p.rentGiverName = rentGiverName;
			p.rentTakerName = rentTakerName;
			p.rentValueInRentPanel = rentValueInRentPanel;
			p.taxName = taxName;
			p.chanceTxt = chanceTxt;
			p.bidPriceLowPanelTxt = bidPriceLowPanelTxt;
			p.rentGiverImg = rentGiverImg.gameObject;
			p.rentTakerImg = rentTakerImg.gameObject;
			p.rent_p1Img = rent_p1Img;
			p.rent_p2Img = rent_p2Img;
			p.player1Bg = player1Bg;
			p.player2Bg = player2Bg;
			p.selected = selected;
			p.unselected = unselected;
			p.tradeDisable = tradeDisable;
			p.mortgageDisable = mortgageDisable;
			p.redeemDisable = redeemDisable;
			p.tradeEnable = tradeEnable;
			p.mortgageEnable = mortgageEnable;
			p.redeemEnable = redeemEnable;
			p.player1Name = player1Name;
			p.player1Price = player1Price;
			p.player2Name = player2Name;
			p.player2Price = player2Price;
			p.WinningPlayerNameTxt = WinningPlayerNameTxt;
			p.move = move;
		}
		// Only the humans get the exit, rules, jail and buy controls. The computer decides for
		// itself through its own panel.
		MainPlayerMove[] humans = { player, player2 };
		foreach (MainPlayerMove h in humans)
		{
			h.EXIT_Panel = EXIT_Panel;
			h.playerMoneyless_panel = playerMoneyless_panel;
			h.rulesPanel = rulesPanel;
			h.InternetCheckPopup = InternetCheckPopup;
			h.endTurn = endTurn;
			h.CityNameTxt = CityNameTxt;
			h.RentTxt = RentTxt;
			h.MortgageTxt = MortgageTxt;
			h.PriceText = PriceText;
			h.cityPanel = cityPanel;
			h.buy_Btn_cityPanel = buy;
			h.jail_PayBtn = jail_PayBtn;
			h.jail_RollBtn = jail_RollBtn;
			h.jail_WatchVideoBtn = jail_WatchVideoBtn;
			h.btn_click = click;
		}
		// Each player's own money text, and the other's.
		player.playerprefLabel = "PlayerMoney";
		// The two humans mirror each other: each writes its own money to total_PriceTxt and the
		// other's to player_2PriceTxt. Player 2's money key differs from the Player2Money key that
		// RollDice seeds for the computer, so the two kinds of game keep separate balances for
		// seat 2.
		player.tagName = "home";
		player.total_PriceTxt = player1Price;
		player.player_2PriceTxt = player2Price;
		player2.playerprefLabel = "Player2MoneyDual";
		player2.tagName = "player2home";
		player2.total_PriceTxt = player2Price;
		player2.player_2PriceTxt = player1Price;
		computer.ComputerMortPanel = ComputerMortPanel;
		// The computer's own city panel, with its own texts and buttons: player 1 has no say in its purchase.
		computer.cityPanel = Make("ComputerCityPanel", null, false);
		// The computer's panel texts reuse the humans' object names, but they live under
		// ComputerCityPanel.
		computer.CityNameTxt = Label("CityNameTxt", "", computer.cityPanel);
		computer.RentTxt = Label("RentTxt", "", computer.cityPanel);
		computer.MortgageTxt = Label("MortgageTxt", "", computer.cityPanel);
		computer.PriceText = Label("PriceText", "", computer.cityPanel);
		// These buttons call the computer's own buyP2 and auctionP2, and are stored as GameObjects
		// so the computer can show or hide them.
		computer.buy_btn = Btn("buy_btn", computer.buyP2, computer.cityPanel).gameObject;
		computer.auction_btn = Btn("auction_btn", computer.auctionP2, computer.cityPanel).gameObject;
	}
}
