/*
 * Lets the current player buy back mortgaged cities by clicking them while RedeemPanel is open.
 * Update casts a ray from the click and turns the hit object's tag into a city number in city_no.
 * It reads "homeN" tags when playerSelected is 0 and "player2homeN" tags otherwise, then calls
 * redeem_calculated. That method finds the city in the current player's cityPanelPoints and checks
 * the matching mortgage flag. If the stored balance covers the price, it pays, updates the balance
 * text, clears the flag and paints the tile white; if not, it shows a notice that a coroutine
 * hides. cancelBtn closes the panel, re-enables trading and mortgaging, and whitens every tile
 * neither player has mortgaged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RedeemManagerScript : MonoBehaviour
{
    /// <summary>
    /// While this panel is active, Update turns clicks into redeem attempts; redeemBtn and
    /// cancelBtn show and hide it.
    /// </summary>
    public GameObject RedeemPanel;
    /// <summary>
    /// Shown when the balance is below the price, then hidden again by
    /// closePlayerRedeemLessMoneyPanel.
    /// </summary>
    public GameObject PlayerRedeemMoneyLessPanel;
    /// <summary>
    /// Scratch reference reused by cancelBtn's loop for each tile it may recolor.
    /// </summary>
    private GameObject un_highlightedGM;
    private GameObject highlightedGM;
    /// <summary>
    /// Holds the tile recolored after a successful purchase.
    /// </summary>
    private GameObject redeem_GM;

    /// <summary>
    /// Must be set before each redeem_calculated call, which reads it as the board index into both
    /// mortgage flag arrays and into the tile name "c" + number. Only the numbers listed in Update
    /// (1 to 35, with gaps such as 5, 7 and 9) are ever assigned.
    /// </summary>
    private int city_no;
    /// <summary>
    /// Played only by cancelBtn.
    /// </summary>
    public AudioSource btn_click;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Clicks are read only while RedeemPanel is showing.
        if (Input.GetMouseButtonDown(0) && RedeemPanel.activeSelf)
        {
            // Only the first collider the ray hits is checked, so an object in front of a tile
            // blocks the click.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                // The tag set depends on whose turn it is, so each player only reacts to their own
                // tagged tiles. For example, a click on a "home12" object during player 0's turn
                // sets city_no to 12, while the same click during player 1's turn matches nothing.
                if (RollDice.playerSelected == 0)
                { 

                    // A hit whose tag is in neither list falls through every branch, and no
                    // purchase is attempted.
                    if (hit.transform.gameObject.tag == "home1")
                    {

                        city_no = 1;
                        redeem_calculated();
                    }

                    else if (hit.transform.gameObject.tag == "home2")
                    {
                        city_no = 2;
                        redeem_calculated();

                    }
                    else if (hit.transform.gameObject.tag == "home3")
                    {
                        city_no = 3;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home4")
                    {
                        city_no = 4;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home6")
                    {
                        city_no = 6;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home8")
                    {
                        city_no = 8;
                        redeem_calculated();
                    }

                    else if (hit.transform.gameObject.tag == "home10")
                    {
                        city_no = 10;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home11")
                    {
                        city_no = 11;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home12")
                    {
                        city_no = 12;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home13")
                    {
                        city_no = 13;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home14")
                    {
                        city_no = 14;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home15")
                    {
                        city_no = 15;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home17")
                    {
                        city_no = 17;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home19")
                    {
                        city_no = 19;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home21")
                    {
                        city_no = 21;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home22")
                    {
                        city_no = 22;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home23")
                    {
                        city_no = 23;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home24")
                    {
                        city_no = 24;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home25")
                    {
                        city_no = 25;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home26")
                    {
                        city_no = 26;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home28")
                    {
                        city_no = 28;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home30")
                    {
                        city_no = 30;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home32")
                    {
                        city_no = 32;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home33")
                    {
                        city_no = 33;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home34")
                    {
                        city_no = 34;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "home35")
                    {
                        city_no = 35;
                        redeem_calculated();
                    }
                }
                else
                {
                    // Same mapping as above, but with the "player2" prefix; the number after
                    // "home" becomes city_no.
                    if (hit.transform.gameObject.tag == "player2home1")
                    {

                        city_no = 1;
                        redeem_calculated();
                    }

                    else if (hit.transform.gameObject.tag == "player2home2")
                    {
                        city_no = 2;
                        redeem_calculated();

                    }
                    else if (hit.transform.gameObject.tag == "player2home3")
                    {
                        city_no = 3;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home4")
                    {
                        city_no = 4;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home6")
                    {
                        city_no = 6;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home8")
                    {
                        city_no = 8;
                        redeem_calculated();
                    }

                    else if (hit.transform.gameObject.tag == "player2home10")
                    {
                        city_no = 10;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home11")
                    {
                        city_no = 11;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home12")
                    {
                        city_no = 12;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home13")
                    {
                        city_no = 13;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home14")
                    {
                        city_no = 14;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home15")
                    {
                        city_no = 15;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home17")
                    {
                        city_no = 17;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home19")
                    {
                        city_no = 19;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home21")
                    {
                        city_no = 21;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home22")
                    {
                        city_no = 22;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home23")
                    {
                        city_no = 23;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home24")
                    {
                        city_no = 24;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home25")
                    {
                        city_no = 25;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home26")
                    {
                        city_no = 26;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home28")
                    {
                        city_no = 28;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home30")
                    {
                        city_no = 30;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home32")
                    {
                        city_no = 32;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home33")
                    {
                        city_no = 33;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home34")
                    {
                        city_no = 34;
                        redeem_calculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home35")
                    {
                        city_no = 35;
                        redeem_calculated();
                    }
                    // Logs whatever tag was hit, including tags that matched no branch.
                    Debug.Log("clicked city no : " + hit.transform.gameObject.tag);
                }
            }
        }
    }


    /// <summary>
    /// Chooses the balance key, the mortgage flag array and the price text by game mode and by
    /// whose turn it is. The steps are the same in every case: check the flag, compare the balance
    /// to the price, then pay or show the notice.
    /// </summary>
    private void redeem_calculated()
    {
        // The loop scans all 26 entries of cityPanelPoints and does not stop at a match. The price
        // is read by position i rather than by city number: if cityPanelPoints[3] holds 4,
        // clicking city 4 charges MortgageValue[3].
        for (int i = 0; i < 26; i++)
        {
            // The lookup list belongs to the player whose turn it is, so a city absent from it
            // changes nothing.
            if (city_no == RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i])
            {
                // When not in dual mode, the player at index 0 is used for the price, the
                // "PlayerMoney" balance and total_PriceTxt, whatever playerSelected holds.
                if (!MainMenu.isPlayingTypeDual)
                {
                    // A city that is not mortgaged is skipped silently, with no notice.
                    if (playerMoving.mortCity[city_no])
                    {
                        int money = PlayerPrefs.GetInt("PlayerMoney");
                        Debug.Log("-------------------------");

                        // Money equal to the price pays it. For example, 500 against a price of
                        // 500 leaves 0, while 499 shows the notice.
                        if (money >= RollDice.playerArray[0].GetComponent<playerMoving>().MortgageValue[i])
                        {

                            money -= RollDice.playerArray[0].GetComponent<playerMoving>().MortgageValue[i];

                            Debug.Log("Redeemprice : " + money);
                            // PlayerPrefs is the only store of the balance, so the write must come
                            // before the text is rebuilt from money.
                            PlayerPrefs.SetInt("PlayerMoney", money);
                            // The text is rebuilt from the new balance; for example, 1500 is shown
                            // as "₹ 1500/-".
                            RollDice.playerArray[0].GetComponent<MainPlayerMove>().total_PriceTxt.text = "₹ " + money.ToString() + "/-";

                            // With the flag cleared, another click on the same city finds it
                            // unmortgaged and charges nothing.
                            playerMoving.mortCity[city_no] = false;

                            Debug.Log("***********" + playerMoving.mortCity[city_no]);

                            redeem_GM = GameObject.Find("Cube (" + city_no + ")");
                            // The tile recolored is the one named "c" plus the city number, for
                            // example "c12".
                            redeem_GM = GameObject.Find("c" + city_no);

                            // GameObject.Find returns null when no active object has that name,
                            // and then this line throws after the payment is already saved. White
                            // marks the tile as no longer mortgaged, the same color cancelBtn
                            // restores.
                            redeem_GM.GetComponent<MeshRenderer>().material.color = Color.white;
                            Debug.Log("city no :" + city_no);


                        }
                        else
                        {
                            // The balance and flag stay untouched; the notice is hidden after the
                            // coroutine's delay.
                            PlayerRedeemMoneyLessPanel.SetActive(true);
                            StartCoroutine(closePlayerRedeemLessMoneyPanel());
                        }
                    }
                }
                else if (RollDice.playerSelected == 0)
                {
                    if (playerMoving.mortCity[city_no])
                    {
                        int money = PlayerPrefs.GetInt("PlayerMoney");
                        Debug.Log("-------------------------");

                        if (money >= RollDice.playerArray[0].GetComponent<playerMoving>().MortgageValue[i])
                        {

                            money -= RollDice.playerArray[0].GetComponent<playerMoving>().MortgageValue[i];

                            Debug.Log("Redeemprice : " + money);
                            PlayerPrefs.SetInt("PlayerMoney", money);
                            RollDice.playerArray[0].GetComponent<MainPlayerMove>().player1Price.text = "₹ " + money.ToString() + "/-";

                            playerMoving.mortCity[city_no] = false;

                            Debug.Log("***********" + playerMoving.mortCity[city_no]);

                            redeem_GM = GameObject.Find("Cube (" + city_no + ")");
                            redeem_GM = GameObject.Find("c" + city_no);

                            redeem_GM.GetComponent<MeshRenderer>().material.color = Color.white;
                            Debug.Log("city no :" + city_no);
                        }
                        else
                        {
                            PlayerRedeemMoneyLessPanel.SetActive(true);
                            StartCoroutine(closePlayerRedeemLessMoneyPanel());
                        }
                    }
                }
                else
                {
                    // In dual mode on player 1's turn, the code uses player2Mort_city, the
                    // "Player2MoneyDual" key, player2Price and the player at index 1.
                    if (playerMoving.player2Mort_city[city_no])
                    {
                        Debug.Log("-------------------------");
                        int money = PlayerPrefs.GetInt("Player2MoneyDual");

                        // The same rule applies here: an exact balance pays.
                        if (money >= RollDice.playerArray[1].GetComponent<playerMoving>().MortgageValue[i])
                        {

                            money -= RollDice.playerArray[1].GetComponent<playerMoving>().MortgageValue[i];

                            Debug.Log("Redeemprice : " + money);
                            PlayerPrefs.SetInt("Player2MoneyDual", money);
                            RollDice.playerArray[1].GetComponent<MainPlayerMove>().player2Price.text = "₹ " + money.ToString() + "/-";

                            playerMoving.player2Mort_city[city_no] = false;

                            Debug.Log("***********" + playerMoving.player2Mort_city[city_no]);

                            redeem_GM = GameObject.Find("Cube (" + city_no + ")");
                            redeem_GM = GameObject.Find("c" + city_no);

                            redeem_GM.GetComponent<MeshRenderer>().material.color = Color.white;
                            Debug.Log("city no :" + city_no);
                        }
                        else
                        {
                            PlayerRedeemMoneyLessPanel.SetActive(true);
                            StartCoroutine(closePlayerRedeemLessMoneyPanel());
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// The wait uses scaled game time. If the notice is shown again within two seconds, the earlier
    /// coroutine still hides it at its own deadline, so the second showing can be shorter.
    /// </summary>
    IEnumerator closePlayerRedeemLessMoneyPanel()
    {
        yield return new WaitForSeconds(2f);
        PlayerRedeemMoneyLessPanel.SetActive(false);
    }
    /// <summary>
    /// Opening the panel is all it takes for Update to start handling clicks.
    /// </summary>
    public void redeemBtn()
    {
        RedeemPanel.SetActive(true);
    }
    /// <summary>
    /// Closing the panel stops click handling. The current player's trade and mortgage buttons are
    /// made usable again and get their enabled sprites.
    /// </summary>
    public void cancelBtn()
    {
        btn_click.Play();
        RedeemPanel.SetActive(false);
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.interactable = true;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.interactable = true;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().tradeEnable;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().mortgageEnable;
        // Covers indices 0 to 35 and whitens a "c" tile only when neither player's mortgage flag
        // is set for it, so mortgaged tiles keep their color. A missing tile makes GetComponent
        // throw on the null from Find.
        for (int j = 0; j < 36; j++)
        {
            un_highlightedGM = GameObject.Find("Cube (" + j + ")");
            un_highlightedGM = GameObject.Find("c" + j);
            if (playerMoving.mortCity[j] == false)
            {
                if (playerMoving.player2Mort_city[j] == false)
                {
                    un_highlightedGM.GetComponent<MeshRenderer>().material.color = Color.white;
                }
            }
        }
    }
}
