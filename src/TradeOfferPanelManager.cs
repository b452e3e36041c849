/*
 * Runs the city-trade offer panel. The player picks a price on a slider, and the other side
 * accepts only when the price is more than ten percent above the city's base value. OnEnable
 * resets the panel and wires the offer button to one of three handlers by game mode and active
 * player. Update keeps the slider cap, labels and portraits in step with the buyer every frame and
 * copies the slider into offer_price. Each handler reads balances from PlayerPrefs, moves money
 * and ownership flags in the static arrays of playerMoving, swaps the board marker and shows the
 * completion panel; cancelBtn closes the panel and restores the board and buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class TradeOfferPanelManager : MonoBehaviour
{
    /// <summary>
    /// Portrait holder for the buyer. Update puts the buyer's sprite here and the seller's on
    /// P2Img, so in dual mode the two sprites swap when player 2 is the buyer.
    /// </summary>
    public GameObject P1Img;
    public GameObject P2Img;
    /// <summary>
    /// Label for the side receiving the offer. Update rewrites it every frame from the language
    /// setting and game mode.
    /// </summary>
    public Text offerTaker;
    /// <summary>
    /// Label for the buyer making the offer, also rewritten every frame by Update.
    /// </summary>
    public Text offerGiver;
    /// <summary>
    /// Player 1's sprite. Update assigns it to P1Img when player 1 buys and to P2Img when player 2
    /// buys.
    /// </summary>
    public Sprite p1;
    public Sprite p2;
    /// <summary>
    /// Hidden by an accepted offer and by cancelBtn. Reopening it runs OnEnable, which resets the
    /// offer state.
    /// </summary>
    public GameObject tradeOfferPanel;
    /// <summary>
    /// Shown only after an accepted offer, with tradeCompletedPanel_Text naming the price paid.
    /// </summary>
    public GameObject tradeCompletedPanel;
    /// <summary>
    /// Shows the slider value as a whole rupee amount. It is reset to zero on enable, on cancel and
    /// after a player 1 dual-mode trade.
    /// </summary>
    public Text playerOffer;
    /// <summary>
    /// Holds the seller's answer. It stays empty until the offer button is pressed.
    /// </summary>
    public Text otherPlayerAcceptanceText;
    public Text tradeCompletedPanel_Text;
    /// <summary>
    /// Chooses the offer amount. Its maxValue is capped every frame at the buyer's stored balance,
    /// so while that balance is unchanged the offer cannot exceed what the buyer holds.
    /// </summary>
    public Slider slider;
    /// <summary>
    /// Its click listeners are replaced in OnEnable at runtime, so the routing lambda decides which
    /// handler runs.
    /// </summary>
    public Button offer_btn;
    /// <summary>
    /// Current offer, copied from the slider each frame in Update with the fraction dropped. The
    /// handlers read this field as the price, not the slider.
    /// </summary>
    private int offer_price;
    /// <summary>
    /// Player 1's balance, reloaded from PlayerPrefs at the start of every handler so that a change
    /// made elsewhere since the last frame is used.
    /// </summary>
    private int total_money_p1;
    /// <summary>
    /// The seller's or player 2's balance. Like total_money_p1, it is reloaded at the start of
    /// every handler, from the dual or single-mode key as fits the handler.
    /// </summary>
    private int total_money_p2;
    private int total_money_p3;
    private int total_money_p4;
    /// <summary>
    /// Guards the handlers: while it is true, a click only plays the sound. OfferBtn and OfferBtn2
    /// set it on acceptance, and OnEnable and cancelBtn clear it.
    /// </summary>
    private bool offerAccepted = false;
    /// <summary>
    /// Scratch reference used only inside the loop of cancelBtn.
    /// </summary>
    GameObject cityObject;

    /// <summary>
    /// Played at the start of every handler and of cancelBtn, before any check, so it sounds even
    /// for denied or ignored clicks.
    /// </summary>
    public AudioSource btn_click;

    /// <summary>
    /// Language choice from the PlayerPrefs key lang. A value of 1 selects the English strings. Any
    /// other value selects the other-language strings, including the 0 that GetInt returns when the
    /// key is missing.
    /// </summary>
    private int lang_no ;

       void Start ()
    {
     
     
    }


    /// <summary>
    /// Runs every time the panel is activated. Each trade therefore starts with offerAccepted
    /// false, an empty answer, a zero slider and both controls usable.
    /// </summary>
    void OnEnable ()
    {
        offerAccepted = false;
        otherPlayerAcceptanceText.text = string.Empty;
        playerOffer.text = "₹ 0";
        // Setting the value to 0 also brings playerOffer and offer_price back to zero on the next
        // Update.
        slider.value = 0;
        offer_btn.interactable = true;
        slider.interactable =  true;
        // Removing the runtime listeners before adding one keeps a single routing listener.
        // Without it, each reopening would add another, and one click would run the handler once
        // per past opening.
        offer_btn.onClick.RemoveAllListeners ();
        // Mode and active player are read at click time, not when the panel opens. Dual mode with
        // playerSelected 0 runs OfferBtn1 (player 1 buying). Any other dual player runs OfferBtn2
        // (player 2 buying). Single mode runs OfferBtn (player 1 buying from the computer).
        offer_btn.onClick.AddListener (()=> 
        {
            if(MainMenu.isPlayingTypeDual)
            {
                if(RollDice.playerSelected == 0)
                {
                    OfferBtn1();
                }
                else
                {
                    OfferBtn2();
                }
            }
            else
            {
                OfferBtn ();
            }
        });
    }

    /// <summary>
    /// Polls PlayerPrefs every frame, so the slider cap and labels follow the buyer's current
    /// balance and language while the panel is open.
    /// </summary>
    void Update ()
    {
        lang_no = PlayerPrefs.GetInt("lang");

      // Picks the buyer: dual mode uses RollDice.playerSelected, and single mode always treats
      // player 1 as the buyer.
      if(MainMenu.isPlayingTypeDual)
      {
            if(RollDice.playerSelected == 0)
            {
                 // Caps the slider at player 1's balance. If the balance drops below the current
                 // slider value, the Slider clamps the value down to the new maximum.
                 slider.maxValue = PlayerPrefs.GetInt("PlayerMoney");
                  if (lang_no == 1)
                     {


                         offerGiver.text = "Player-1";
                         offerTaker.text = "Player-2";

                  }
                  else
                            {


                         // Same two roles as the English branch, using the other-language strings.
                         offerGiver.text = "ç¹ÜæÇ¸è~1";
                         offerTaker.text = "ç¹ÜæÇ¸è~2";
                }


                // The buyer's sprite goes on P1Img and the seller's on P2Img; here player 1 is
                // buying.
                P1Img.GetComponent<Image> ().sprite = p1;
                     P2Img.GetComponent<Image> ().sprite = p2;
            }
            else
            {
                 // Player 2 buys in this branch, so the cap uses the dual-mode player 2 balance
                 // key, and the labels and sprites are swapped.
                 slider.maxValue = PlayerPrefs.GetInt("Player2MoneyDual");
                  if (lang_no == 1)
                     {


                         offerGiver.text = "Player-2";
                         offerTaker.text = "Player-1";

                  }
                  else
                            {


                         offerGiver.text = "ç¹ÜæÇ¸è~2";
                         offerTaker.text = "ç¹ÜæÇ¸è~1";
                }
                P1Img.GetComponent<Image> ().sprite = p2;
                P2Img.GetComponent<Image> ().sprite = p1;

              }
      }
      else
      {
          // In single mode player 1 is always the buyer and the computer the seller, so only
          // player 1's balance caps the slider.
          slider.maxValue = PlayerPrefs.GetInt("PlayerMoney");
            if(lang_no == 1)
                  {
              

                offerGiver.text = "Player-1";
                offerTaker.text = "Computer"; 

              }
              else
                {
                 

                offerGiver.text = "ç¹ÜæÇ¸è~1";
                offerTaker.text = "·¤´ŒØêÅUÚU"; 
                }


          P1Img.GetComponent<Image> ().sprite = p1;
          P2Img.GetComponent<Image> ().sprite = p2;
      }
        // The f0 format shows no decimals, so a value of 2500 is shown as ₹ 2500.
        playerOffer.text = "₹ " + slider.value.ToString("f0");
        // The cast drops any fraction toward zero, so a slider at 2500.9 gives an offer_price of
        // 2500.
        offer_price = (int)slider.value;
    }

    //Dual game
    public void OfferBtn1()
    {
        // Dual mode with player 1 buying the city held in TradeManagerScript from player 2. The
        // language and both balances are read fresh, so the texts and money use the stored values
        // at click time.
        lang_no = PlayerPrefs.GetInt("lang");
        btn_click.Play();
        total_money_p1 = PlayerPrefs.GetInt("PlayerMoney");
        total_money_p2 = PlayerPrefs.GetInt("Player2MoneyDual");
        // When an offer has already been accepted, the click does nothing beyond the sound.
        if (!offerAccepted)
        {
            //Other player accepts the offer
            if (offer_price > TradeManagerScript.original_price_value + (TradeManagerScript.original_price_value * 0.1f)) // if offer price is greater than original price + 10% of original price
            {
                // Acceptance needs an offer strictly above 110 percent of original_price_value,
                // compared as a float. With a base of 2000 the limit is 2200, so 2200 is denied
                // and 2201 accepted.
                Debug.Log("Other player accepted ur offer:");
                  if(lang_no == 1)
                   {
                 otherPlayerAcceptanceText.text = "Accept Your Offer";
                   }
                   else
                   {
                 otherPlayerAcceptanceText.text = "¥æÂ·¤è Âðàæ·¤àæ Sßè·¤æÚU ·¤è ÁæÌè ãñ";
                   }
                // The buyer pays first. With 6000 in PlayerMoney and an offer of 2201, 3799 is
                // saved back and shown on player 1's total_PriceTxt.
                total_money_p1 = total_money_p1 - offer_price;
                PlayerPrefs.SetInt("PlayerMoney", total_money_p1);
                RollDice.playerArray[0].GetComponent<MainPlayerMove>().total_PriceTxt.text = "₹ " + total_money_p1.ToString() + "/-";                                                                                                                                                      
                // Ownership lives in the shared static arrays of playerMoving, indexed by board
                // position. The city's object Cube (n) must exist, since Find returns null for a
                // missing name and setting its tag would then throw.
                playerMoving.Player1City[TradeManagerScript.original_city_no] = true;
                GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                // The seller is settled only when the recorded owner name is player2home. For any
                // other value, player 1 still pays and gains the city, but nobody is credited and
                // no marker is removed.
                if (TradeManagerScript.otherPlayerNameForTradeCity == "player2home")
                {
                    // Removes player 2's marker by the name OfferBtn2 gives it: player2home plus
                    // the index.
                    Destroy(GameObject.Find("player2home" + TradeManagerScript.original_city_no));
                    // Player 2 receives the full offer. For example, 3000 plus 2201 gives 5201,
                    // which is shown and saved under the dual-mode key.
                    total_money_p2 = total_money_p2 + offer_price;
                    RollDice.playerArray[1].GetComponent<MainPlayerMove>().player2Price.text = "₹ " + total_money_p2.ToString() + "/-";
                    PlayerPrefs.SetInt("Player2MoneyDual", total_money_p2);
                    playerMoving.Player2City[TradeManagerScript.original_city_no] = false;
                    // A city mortgaged by player 2 stays mortgaged after the trade, but the flag
                    // moves into mortCity, the array OfferBtn2 treats as player 1's mortgages.
                    if (playerMoving.player2Mort_city[TradeManagerScript.original_city_no] == true)
                    {
                        playerMoving.mortCity[TradeManagerScript.original_city_no] = true;
                        playerMoving.player2Mort_city[TradeManagerScript.original_city_no] = false;
                    }
                     TMRPanelMAnager.redeemableCities--;
                }
                // Places player 1's marker by index on the four edges of a square. Indices 1 to 8
                // sit at z -3.3 with no yaw, 10 to 17 at x -4.5 turned 90, 19 to 26 at z 3.3
                // turned 180, and 28 to 35 at x 4.4 turned 270. Indices 0, 9, 18, 27 and 36 or
                // above match no branch, so they get no marker even though money and flags have
                // already changed.
                if (TradeManagerScript.original_city_no > 0 && TradeManagerScript.original_city_no < 9)
                {
                    // The first and last cities of this edge are nudged along x, by -0.5 for 1 and
                    // +0.4 for 8. The inner ones sit at their point's own x.
                    if (TradeManagerScript.original_city_no == 1)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x - 0.5f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        // The name home plus the index is what OfferBtn2 looks up to destroy this
                        // marker if player 2 later buys the city.
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 8)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x + 0.4f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                }
                else if (TradeManagerScript.original_city_no > 9 && TradeManagerScript.original_city_no < 18)
                {
                    // Cities 10 and 17 shift z by +0.3 and -0.3, while x stays fixed at -4.5 for
                    // the whole edge.
                    if (TradeManagerScript.original_city_no == 10)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 17)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                }
                else if (TradeManagerScript.original_city_no > 18 && TradeManagerScript.original_city_no < 27)
                {
                    // City 19 shifts x by +0.4 and 26 by -0.5, mirroring the offsets of 8 and 1 on
                    // the opposite edge.
                    if (TradeManagerScript.original_city_no == 19)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x + 0.4f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 26)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x - 0.5f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                }
                else if (TradeManagerScript.original_city_no > 27 && TradeManagerScript.original_city_no < 36)
                {
                    // City 28 shifts z by -0.3 and 35 by +0.3, mirroring 17 and 10 on the opposite
                    // edge.
                    if (TradeManagerScript.original_city_no == 28)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 35)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                }
                offer_btn.interactable = false;
                slider.interactable = false;
                offerAccepted = true;
                offerAccepted = false;
                offer_btn.interactable = true;
                // Clears the offer and answer texts before the panels switch.
                playerOffer.text = "₹ 0";
                otherPlayerAcceptanceText.text = string.Empty;
                // The offer panel is hidden and the completion panel is shown with the paid
                // amount. OnEnable resets the remaining state when the offer panel opens again.
                tradeOfferPanel.SetActive(false);
                tradeCompletedPanel.SetActive(true);
                // English text when lang is 1. The other branch puts the price inside the
                // other-language sentence.
                if( lang_no == 1)
                 {
                tradeCompletedPanel_Text.text = "You got Player 2 city in ₹ " + offer_price;
                 }
                 else
                  
                 {
                tradeCompletedPanel_Text.text = "¥æÂ ·¤ôç ¹ÜæÇ¸è 2 ·¤æ àæãÚU ç×Üæ ₹ " + offer_price + "M¤ÂØð ×ð´";

                 }

            }
            // Other player denies the offer
            else
            {
                // A denied offer changes no money or ownership and leaves offerAccepted false, so
                // the buyer can move the slider and try again at once.
                Debug.Log("denied offer:");
                  if(lang_no == 1)
                   {
                   otherPlayerAcceptanceText.text = "Denied Your Offer";
                    }
                    else
                 {
                 otherPlayerAcceptanceText.text = "¥æÂ·¤è Âðàæ·¤àæ ¥Sßè·¤æÚU ·¤è ÁæÌè ãñ";
                   }

            }
        }
    }
      //Dual ends here

   //single game starts here

    public void OfferBtn()
    {
        // Single-mode counterpart of OfferBtn1, in which player 1 buys from the computer. The
        // computer's balance is stored under Player2Money rather than the dual key.
        lang_no = PlayerPrefs.GetInt("lang");
        btn_click.Play();
        total_money_p1 = PlayerPrefs.GetInt("PlayerMoney");
        total_money_p2 = PlayerPrefs.GetInt("Player2Money");
        // Acceptance uses the same rule as OfferBtn1: the offer must be more than 110 percent of
        // the base. For example, a base of 500 needs at least 551.
        if (!offerAccepted)
        {
            //Other player accepts the offer
            if (offer_price > TradeManagerScript.original_price_value + (TradeManagerScript.original_price_value * 0.1f)) // if offer price is greater than original price + 10% of original price
            {
                Debug.Log("Other player accepted ur offer:");
                  if(lang_no == 1)
                   {
                 otherPlayerAcceptanceText.text = "Accept Your Offer";
                   }
                   else
                   {
                 otherPlayerAcceptanceText.text = "¥æÂ·¤è Âðàæ·¤àæ Sßè·¤æÚU ·¤è ÁæÌè ãñ";
                   }
                // Deduction and saving mirror OfferBtn1; only player 1's money under PlayerMoney
                // changes on this side.
                total_money_p1 = total_money_p1 - offer_price;
                PlayerPrefs.SetInt("PlayerMoney", total_money_p1);
                RollDice.playerArray[0].GetComponent<MainPlayerMove>().total_PriceTxt.text = "₹ " + total_money_p1.ToString() + "/-";                                                                                                                                                      
                playerMoving.Player1City[TradeManagerScript.original_city_no] = true;
                GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                // Only a city recorded under player2home credits the computer. The marker looked
                // up for destruction uses that same player2home prefix.
                if (TradeManagerScript.otherPlayerNameForTradeCity == "player2home")
                {
                    Destroy(GameObject.Find("player2home" + TradeManagerScript.original_city_no));
                    total_money_p2 = total_money_p2 + offer_price;
                    // The credited amount is shown through enemyMovement, the computer's component
                    // on playerArray[1], instead of MainPlayerMove.
                    RollDice.playerArray[1].GetComponent<enemyMovement>().player2Price.text = "₹ " + total_money_p2.ToString() + "/-";
                    PlayerPrefs.SetInt("Player2Money", total_money_p2);
                    playerMoving.Player2City[TradeManagerScript.original_city_no] = false;
                    // A mortgage held by the computer moves to mortCity together with the city, as
                    // in OfferBtn1.
                    if (playerMoving.player2Mort_city[TradeManagerScript.original_city_no] == true)
                    {
                        playerMoving.mortCity[TradeManagerScript.original_city_no] = true;
                        playerMoving.player2Mort_city[TradeManagerScript.original_city_no] = false;
                    }
                    TMRPanelMAnager.redeemableCities--;
                }
                // Marker placement matches OfferBtn1, using player 1's HomeImg and points. The
                // same indices that match no branch get no marker.
                if (TradeManagerScript.original_city_no > 0 && TradeManagerScript.original_city_no < 9)
                {
                    if (TradeManagerScript.original_city_no == 1)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x - 0.5f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 8)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x + 0.4f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                }
                else if (TradeManagerScript.original_city_no > 9 && TradeManagerScript.original_city_no < 18)
                {
                    if (TradeManagerScript.original_city_no == 10)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 17)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                }
                else if (TradeManagerScript.original_city_no > 18 && TradeManagerScript.original_city_no < 27)
                {
                    if (TradeManagerScript.original_city_no == 19)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x + 0.4f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 26)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x - 0.5f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                }
                else if (TradeManagerScript.original_city_no > 27 && TradeManagerScript.original_city_no < 36)
                {
                    if (TradeManagerScript.original_city_no == 28)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 35)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[0].GetComponent<MainPlayerMove>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[0].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = "home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "home" + TradeManagerScript.original_city_no.ToString();
                }
                // Both controls stay disabled after success. OnEnable turns both back on, while
                // cancelBtn re-enables only the button.
                offer_btn.interactable = false;
                slider.interactable = false;
                // Once a trade completes, offerAccepted blocks any further offer until the panel
                // opens again. This stops a second click from buying the same city twice.
                offerAccepted = true;
                tradeOfferPanel.SetActive(false);
                tradeCompletedPanel.SetActive(true);
               // The completion text names the price paid; lang 1 selects English.
               if(lang_no == 1)
                 {
                     tradeCompletedPanel_Text.text = "You got computer's city in ₹ " + offer_price;
                 }
                 else
                   {
                     tradeCompletedPanel_Text.text = "¥æÂ ·¤ô ·¤´ŒØêÅUÚU ·¤æ àæãÚU ç×Üæ ₹ " + offer_price + "M¤ÂØð ×ð´";
                 }

            }
            // Other player denies the offer
            else
            {
                // Denial leaves balances and flags unchanged and sets only the answer text.
                Debug.Log("denied offer:");
                  if(lang_no == 1)
                   {
                   otherPlayerAcceptanceText.text = "Denied Your Offer";
                    }
                    else
                 {
                 otherPlayerAcceptanceText.text = "¥æÂ·¤è Âðàæ·¤àæ ¥Sßè·¤æÚU ·¤è ÁæÌè ãñ";
                   }
            }
        }
    }

    public void OfferBtn2()
    {
        // Mirrors OfferBtn1 with the roles swapped: player 2 buys from player 1 in dual mode,
        // paying from Player2MoneyDual and crediting PlayerMoney.
        lang_no = PlayerPrefs.GetInt("lang");
        btn_click.Play();
        total_money_p1 = PlayerPrefs.GetInt("PlayerMoney");
        total_money_p2 = PlayerPrefs.GetInt("Player2MoneyDual");
        // Same acceptance rule as the other handlers: the offer must be more than 110 percent of
        // original_price_value.
        if (!offerAccepted)
        {
            //Other player accepts the offer
            if (offer_price > TradeManagerScript.original_price_value + (TradeManagerScript.original_price_value * 0.1f)) // if offer price is greater than original price + 10% of original price
            {
                Debug.Log("Other player accepted ur offer:");
                  if(lang_no == 1)
                   {
                 otherPlayerAcceptanceText.text = "Accept Your Offer";
                   }
                   else
                   {
                 otherPlayerAcceptanceText.text = "¥æÂ·¤è Âðàæ·¤àæ Sßè·¤æÚU ·¤è ÁæÌè ãñ";
                   }
                // Example: 4000 in Player2MoneyDual and an offer of 1650 leave 2350, which is
                // saved and shown on player 2's total_PriceTxt.
                total_money_p2 = total_money_p2 - offer_price;
                PlayerPrefs.SetInt("Player2MoneyDual", total_money_p2);
                RollDice.playerArray[1].GetComponent<MainPlayerMove>().total_PriceTxt.text = "₹ " + total_money_p2.ToString() + "/-";                                                                                                                                                      
                // Sets player 2's ownership flag and tags the Cube with player2home plus the
                // index, the same prefix OfferBtn1 checks for in otherPlayerNameForTradeCity.
                playerMoving.Player2City[TradeManagerScript.original_city_no] = true;
                GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "player2home" + TradeManagerScript.original_city_no.ToString();
                // Player 1 is settled only when the recorded owner name is home. Other values
                // leave player 1's money and marker untouched while player 2 still pays.
                if (TradeManagerScript.otherPlayerNameForTradeCity == "home")
                {
                    // Destroys the marker that OfferBtn1 or OfferBtn created under the name home
                    // plus the index.
                    Destroy(GameObject.Find("home" + TradeManagerScript.original_city_no));
                    total_money_p1 = total_money_p1 + offer_price;
                    // Player 1's credit is written to player1Price on playerArray[0] and saved
                    // under PlayerMoney.
                    RollDice.playerArray[0].GetComponent<MainPlayerMove>().player1Price.text = "₹ " + total_money_p1.ToString() + "/-";
                    PlayerPrefs.SetInt("PlayerMoney", total_money_p1);
                    playerMoving.Player1City[TradeManagerScript.original_city_no] = false;
                    // Here the mortgage flag moves the other way, from mortCity to
                    // player2Mort_city.
                    if (playerMoving.mortCity[TradeManagerScript.original_city_no] == true)
                    {
                        playerMoving.player2Mort_city[TradeManagerScript.original_city_no] = true;
                        playerMoving.mortCity[TradeManagerScript.original_city_no] = false;
                    }
                    TMRPanelMAnager.redeemableCities--;
                }
                // Placement uses player 2's HomeImg and points with the same edge offsets and
                // rotations as OfferBtn1. The spawned name, player2home plus the index, is what
                // OfferBtn1 and OfferBtn destroy on a later trade.
                if (TradeManagerScript.original_city_no > 0 && TradeManagerScript.original_city_no < 9)
                {
                    if (TradeManagerScript.original_city_no == 1)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x - 0.5f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 8)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x + 0.4f, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x, 0.1f, -3.3f), Quaternion.Euler(new Vector3(-90, 0, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "player2home" + TradeManagerScript.original_city_no.ToString();
                }
                else if (TradeManagerScript.original_city_no > 9 && TradeManagerScript.original_city_no < 18)
                {
                    if (TradeManagerScript.original_city_no == 10)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 17)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(-4.5f, 0.1f, RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z), Quaternion.Euler(new Vector3(-90, 90, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "player2home" + TradeManagerScript.original_city_no.ToString();
                }
                else if (TradeManagerScript.original_city_no > 18 && TradeManagerScript.original_city_no < 27)
                {
                    if (TradeManagerScript.original_city_no == 19)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x + 0.4f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 26)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x - 0.5f, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.x, 0.1f, 3.3f), Quaternion.Euler(new Vector3(-90, 180, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "player2home" + TradeManagerScript.original_city_no.ToString();
                }
                else if (TradeManagerScript.original_city_no > 27 && TradeManagerScript.original_city_no < 36)
                {
                    if (TradeManagerScript.original_city_no == 28)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z - 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else if (TradeManagerScript.original_city_no == 35)
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z + 0.3f), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    else
                    {
                        GameObject home = Instantiate(RollDice.playerArray[1].GetComponent<MainPlayerMove>().HomeImg, new Vector3(4.4f, 0.1f, RollDice.playerArray[1].GetComponent<MainPlayerMove>().points[TradeManagerScript.original_city_no].transform.position.z), Quaternion.Euler(new Vector3(-90, 270, 180)));
                        home.name = "player2home" + TradeManagerScript.original_city_no.ToString();
                    }
                    GameObject.Find("Cube (" + TradeManagerScript.original_city_no + ")").tag = "player2home" + TradeManagerScript.original_city_no.ToString();
                }
                // Controls stay disabled and offerAccepted stays true, so further clicks are
                // ignored until the panel is reopened or cancelled.
                offer_btn.interactable = false;
                slider.interactable = false;
                offerAccepted = true;
                tradeOfferPanel.SetActive(false);
                tradeCompletedPanel.SetActive(true);
                // The completion text tells player 2 which price bought player 1's city; lang 1
                // selects English.
                if(lang_no == 1)
                 {
                     tradeCompletedPanel_Text.text = "You got Player 1 city in ₹ " + offer_price;
                 }
                 else
                   {
                     tradeCompletedPanel_Text.text = "¥æÂ ·¤ô ç¹ÜæÇ¸è 1 ·¤æ àæãÚU ç×Üæ ₹ " + offer_price + "M¤ÂØð ×ð´";
                 }
               

            }
            // Other player denies the offer
            else
            {
                // Denial leaves all balances and flags unchanged; only the answer text is set.
                Debug.Log("denied offer:");
                  if(lang_no == 1)
                   {
                   otherPlayerAcceptanceText.text = "Denied Your Offer";
                    }
                    else
                 {
                 otherPlayerAcceptanceText.text = "¥æÂ·¤è Âðàæ·¤àæ ¥Sßè·¤æÚU ·¤è ÁæÌè ãñ";
                   }
               
            }
        }

    }


    /// <summary>
    /// Closes the offer panel without trading and restores the board and the buyer's controls. It
    /// clears offerAccepted and re-enables the offer button, but leaves the slider for OnEnable to
    /// reset.
    /// </summary>
    public void cancelBtn()
    {
            btn_click.Play();
            offerAccepted = false;
        offer_btn.interactable = true;
        playerOffer.text = "₹ 0";
        otherPlayerAcceptanceText.text = string.Empty;
        // Walks board indices 0 to 35 and turns any city object named c plus the index from gray
        // back to white. Every c0 to c35 must exist, since Find returns null for a missing name
        // and GetComponent on it would throw.
        for (int i = 0; i < 36; i++)
        {
            cityObject = GameObject.Find("Cube (" + i + ")");
            cityObject = GameObject.Find("c" + i);
            // Reading material gives each renderer its own material instance, so only this city's
            // color changes.
            if (cityObject.GetComponent<MeshRenderer>().material.color == Color.gray)
            {
                cityObject.GetComponent<MeshRenderer>().material.color = Color.white;
            }
        }
        // The mortgage and redeem buttons on the playerMoving of whichever player
        // RollDice.playerSelected points at are made usable again, with their enabled sprites.
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.interactable = true;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.interactable = true;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().redeemEnable;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().mortgageEnable;
        // Hiding the panel last means the next activation runs OnEnable, which resets the slider
        // and texts.
        tradeOfferPanel.SetActive(false);

    }
    
}
