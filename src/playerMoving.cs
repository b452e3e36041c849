/*
 * Moves a player's token square by square around a 36-square board and then passes the turn on.
 * movePlayer advances the selected player's square index and starts MoveFromTo. MoveFromTo arcs
 * the token to the next point and pays 1000 when the index wraps to 0, then restarts itself until
 * the dice count is used up. At that point it calls the player's landing check. CamSwap gives the
 * turn to the other player and then offers the dice, rolls for the computer, or runs the landing
 * check at once. The static flag arrays hold one entry per square and are shared by all instances
 * and by the mortgage script.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
public class playerMoving : MonoBehaviour
{
    public GameObject resetValuesObj;
    public GameObject OneRoundCompletedPopup, floatingTxt;
    public Text one_round_popupTxt;
    public Button one_round_popup_btn;
    /// <summary>
    /// One transform per square, indexed by playerMoveNo, so it needs 36 entries.
    /// </summary>
    public GameObject[] points;
    /// <summary>
    /// The current square, from 0 to 35, wrapped with % 36. Square 0 is start, and landing on it
    /// pays the lap bonus.
    /// </summary>
    public int playerMoveNo;
    /// <summary>
    /// Hops still to make in the current move; it is set from RollDice.diceNo and lowered after
    /// each landing.
    /// </summary>
    int diceCount;
    Vector3 midPos;
    public float movSpeed = 2f;
    public GameObject MainCamera;
    public Image black;
    public CanvasGroup canvasFade;
    public GameObject HomeImg;
    public Button diceBtn, TradeBtn, MortgageBtn, RedeemBtn;
    public string[] cityName;
    /// <summary>
    /// Parallel arrays: MortgageManagerScript finds a city number at cityPanelPoints[i] and pays
    /// MortgageValue[i] for it.
    /// </summary>
    public int[] cityPanelPoints, RentValue, MortgageValue, PriceValue;
    public Text CityNameTxt, RentTxt, MortgageTxt, PriceText;
    public GameObject cityPanel, RentPanel, income_CommunityPanel, AuctionPanel, JailPanel, ParkingPanel, HotelPanel, chancePanel, WinnerPanel, bidPriceLowPanel;
    public Text rentGiverName, rentTakerName, rentValueInRentPanel, taxName, chanceTxt, bidPriceLowPanelTxt;
    public GameObject rentGiverImg, rentTakerImg;
    public Sprite rent_p1Img, rent_p2Img;
    public static bool enemyTurn = false;
    public static bool playerTurn = false;

    public Image player1Bg, player2Bg;
    public Sprite selected, unselected;

    //For disable buttons
    public Sprite tradeDisable, mortgageDisable, redeemDisable, tradeEnable, mortgageEnable, redeemEnable;

    //usernames
    public Text player1Name, player1Price, player2Name, player2Price;

    //cities
    public static float duration = 0.5f;
    /// <summary>
    /// Static, 36 entries each and indexed by square number, so every playerMoving instance shares
    /// them. mortCity and player2Mort_city are read and set by MortgageManagerScript.
    /// </summary>
    public static bool[] city = new bool[36] /*initialized to false*/;
    public static bool[] Player1City = new bool[36];
    public static bool[] mortCity = new bool[36];
    public static bool[] Player2City = new bool[36];
    public static bool[] player2Mort_city = new bool[36];

    //Jail
    public bool jailPay, jail_watchVideo;
    public Text WinningPlayerNameTxt;

    //Audio
    public AudioSource move;

    int Lang_No;
    //checking if second player get all money
    bool checkZero = false;
    // Start is called before the first frame update
    void Start()
    {
        checkZero = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Starts a move of RollDice.diceNo squares, one hop per run of MoveFromTo. The square index is
    /// read and advanced on the selected player's component, but this object's transform is moved,
    /// so the call has to be made on the selected player's own component. Example: from square 35
    /// the first hop goes to (35 + 1) % 36 = 0.
    /// </summary>
    public void movePlayer()
    {
        diceCount = RollDice.diceNo;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo++;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo %= 36;


        StartCoroutine(MoveFromTo(transform, transform.position, points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position, movSpeed));


    }

    IEnumerator MoveFromTo(Transform objectToMove, Vector3 a, Vector3 b, float speed)
    {
        // Progress per fixed step, so a hop takes distance / speed seconds. For example, speed 2
        // over 4 units with a 0.02 fixed step gives a step of 0.01, which is about 100 steps or 2
        // seconds.
        float step =(speed / (a - b).magnitude) * Time.fixedDeltaTime;
        float t = 0;
        // The token rises to height 1 above the midpoint and comes down onto b, so t is split into
        // two halves of an arc.
        midPos = (a + b) / 2;

        while (t <= 1.0f)
        {
            t += step; // Goes from 0 to 1, incrementing by step each time

            if(t <= 0.5)
            {
                // t * 2 runs from 0 to 1 over the first half, and (t * 2) - 1 runs from 0 to 1
                // over the second. Lerp clamps, so a last t slightly above 1 still ends at b.
                objectToMove.position = Vector3.Lerp(a, new Vector3(midPos.x,1,midPos.z), t *2); // Move objectToMove closer to b
            }
            else
            {
                // The sound starts on the first fixed step of the second half and plays through
                // to the landing.
                if (t - step <= 0.5)
                {
                    move.Play();
                }
                objectToMove.position = Vector3.Lerp(new Vector3(midPos.x, 1, midPos.z), b, (t * 2) - 1); // Move objectToMove closer to b

            }
            yield return new WaitForFixedUpdate();         // Leave the routine and return here in the next frame
        }

        // Snaps to b so the token sits exactly on the square whatever the last t was.
        objectToMove.position = b;
        diceCount--;
       
        // A lang value of 1 selects the English popup text; any other value selects the
        // alternative string.
        Lang_No = PlayerPrefs.GetInt("lang");

        //checking for number of rounds
        if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 0)
        {
            // Passing start pays 1000 into the balance key of whoever moved: "PlayerMoney" for
            // player 1, "Player2MoneyDual" for player 2 in two-player mode, and "Player2Money" for
            // the computer. Example: 2500 becomes 3500.
            if (RollDice.playerSelected == 0)
            {
                int money = PlayerPrefs.GetInt("PlayerMoney");
                money = money + 1000;
                RollDice.playerArray[0].GetComponent<MainPlayerMove>().player1Price.text = "₹ " + money.ToString() + "/-";
                PlayerPrefs.SetInt("PlayerMoney", money);

                if (Lang_No == 1)
                {
                    one_round_popupTxt.text = "Player 1 passes 'Start', s/he will recieve ₹ 1000/-";
                }
                else
                {
                    one_round_popupTxt.text = "ç¹ÜæÇ¸è 1 SÅUæÅUü Âæâ ·¤ÚU ÚUãæ ãñ, ©â·¤ô 1000 L¤ÂØð Âýæ# ãô´»ð";
                }
                
            }
            else
            {
                if(MainMenu.isPlayingTypeDual  == true)
                {
                    int money = PlayerPrefs.GetInt("Player2MoneyDual");
                    money = money + 1000;
                    PlayerPrefs.SetInt("Player2MoneyDual", money);
                    RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().player2Price.text = "₹ " + money.ToString() + "/-";
                    if (Lang_No == 1)
                    {
                        one_round_popupTxt.text = "Player 2 passes 'Start', s/he will recieve ₹ 1000/-";
                    }
                    else
                    {
                        one_round_popupTxt.text = "ç¹ÜæÇ¸è 2 SÅUæÅUü Âæâ ·¤ÚU ÚUãæ ãñ, ©â·¤ô 1000 L¤ÂØð Âýæ# ãô´»ð";
                    }
                }
                else
                {
                    int money = PlayerPrefs.GetInt("Player2Money");
                    money = money + 1000;
                    PlayerPrefs.SetInt("Player2Money", money);
                    RollDice.playerArray[RollDice.playerSelected].GetComponent<enemyMovement>().player2Price.text = "₹ " + money.ToString() + "/-";
                    if (Lang_No == 1)
                    {
                        one_round_popupTxt.text = "Computer passes 'Start', he will recieve ₹ 1000/-";
                    }
                    else
                    {
                        one_round_popupTxt.text = "·¤´ŒØêÅUÚU SÅUæÅUü Âæâ ·¤ÚU ÚUãæ ãñ, ©â·¤ô 1000 L¤ÂØð Âýæ# ãô´»ð";
                    }
                }
                
            }
            OneRoundCompletedPopup.SetActive(true);
            // A time scale of 0 halts fixed updates, so the next hop's WaitForFixedUpdate does not
            // resume until round_completed_ok restores a scale of 1.
            Time.timeScale = 0f;
            one_round_popup_btn.onClick.AddListener(() => {
                round_completed_ok();
            });
            
        }


        // Chains the next hop until the roll is used up. With 3 rolled from square 34, the token
        // visits 35, then 0 (bonus paid), then 1.
        if (diceCount > 0)
        {
            RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo++;
            RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo %= 36;


            StartCoroutine(MoveFromTo(transform, transform.position, points[RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo].transform.position, movSpeed));

        }
        else
        {
            // The move is finished. A human player's landing square is handled by
            // MainPlayerMove.checkPlayerCondition, and the computer's in single-player mode by
            // enemyMovement.check.
            if (RollDice.playerSelected == 1)
            {
                if(MainMenu.isPlayingTypeDual == true)
                {
                    RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().checkPlayerCondition();
                }
                else
                {
                    RollDice.playerArray[RollDice.playerSelected].GetComponent<enemyMovement>().check();
                }
                
            }
            else
            {
                RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().checkPlayerCondition();
            }
        }

    }

    /// <summary>
    /// Waits 2 seconds of scaled time, so it also stalls while timeScale is 0, and then passes the
    /// turn.
    /// </summary>
    IEnumerator waitForCameraMov()
    {
        yield return new WaitForSeconds(2f);
        StartCoroutine(CamSwap(false, true));
    }
    /// <summary>
    /// Passes the turn after one frame by flipping RollDice.playerSelected between 0 and 1. A
    /// player standing on square 9 goes straight to the landing check instead of being offered the
    /// dice.
    /// </summary>
    public IEnumerator CamSwap(bool a, bool b)
    {
        yield return null;

        RollDice.playerSelected = (RollDice.playerSelected + 1) % 2;
        if (RollDice.playerSelected == 0)
        {
            // Player 1's turn: either the square-9 check runs, or the dice are shown and Trade,
            // Mortgage and Redeem are re-enabled.
            highlightedPlayer(selected, unselected, Color.white, new Color(1f, 0.8f, 0.003921569f));
            if (RollDice.playerArray[0].GetComponent<playerMoving>().playerMoveNo == 9)
            {
                RollDice.playerArray[0].GetComponent<MainPlayerMove>().checkPlayerCondition();
            }
            else
            {
                diceBtn.gameObject.SetActive(true);
                TradeBtn.interactable = true;
                MortgageBtn.interactable = true;
                RedeemBtn.interactable = true;
                TradeBtn.GetComponent<Image>().sprite = tradeEnable;
                MortgageBtn.GetComponent<Image>().sprite = mortgageEnable;
                RedeemBtn.GetComponent<Image>().sprite = redeemEnable;
            }
        }
        else
        {
            highlightedPlayer(unselected, selected, new Color(1f, 0.8f, 0.003921569f), Color.white);
            if(MainMenu.isPlayingTypeDual == true)
            {
                Debug.Log("Other player turn:");
                if (RollDice.playerArray[1].GetComponent<playerMoving>().playerMoveNo == 9)
                {
                    RollDice.playerArray[1].GetComponent<MainPlayerMove>().checkPlayerCondition();
                }
                else
                {
                    // Player 2 in two-player mode gets only the dice button here; its turn buttons
                    // are not changed.
                    diceBtn.gameObject.SetActive(true);
                }
            }
            else
            {
                if (RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo == 9)
                {
                    RollDice.playerArray[RollDice.playerSelected].GetComponent<enemyMovement>().check();
                }
                else
                {
                    // Computer's turn: the turn buttons are disabled with their disabled sprites,
                    // and the dice are rolled through the RollDice component on the object tagged
                    // "ui", with no player input.
                    TradeBtn.interactable = false;
                    MortgageBtn.interactable = false;
                    RedeemBtn.interactable = false;
                    TradeBtn.GetComponent<Image>().sprite = tradeDisable;
                    MortgageBtn.GetComponent<Image>().sprite = mortgageDisable;
                    RedeemBtn.GetComponent<Image>().sprite = redeemDisable;
                    GameObject.FindGameObjectWithTag("ui").GetComponent<RollDice>().dice_roll();
                }
            }
            
        }

    }

    /// <summary>
    /// Swaps the two background sprites to mark the active player and resets both scales to 1.
    /// </summary>
    public void highlightedPlayer(Sprite player1Sprite, Sprite player2Sprite, Color p1, Color p2)
    {
        player1Bg.sprite = player1Sprite;
        player1Bg.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        player2Bg.sprite = player2Sprite;
        player2Bg.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Closes the lap popup and restores normal time, which lets a paused chain of hops continue.
    /// </summary>
    public void round_completed_ok()
    {
        Time.timeScale = 1f;
        OneRoundCompletedPopup.SetActive(false);
    }
}
