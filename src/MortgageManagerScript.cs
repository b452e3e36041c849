/*
 * Lets the selected player mortgage a city by tapping it while the mortgage panel is open. mortBtn
 * opens the panel. Update then raycasts each left click, maps the hit object's tag to a city
 * number (plain "homeN" tags for player 1, "player2homeN" tags for player 2) and stores it in
 * city_no before calling mortCalculated. mortCalculated looks that number up in the selected
 * player's cityPanelPoints, credits the matching MortgageValue to that player's PlayerPrefs
 * balance, sets the city in playerMoving's static mortgage flags, paints its board cube red and
 * lowers TMRPanelMAnager.mortgageableCities. cancelBtn closes the panel and restores the other
 * turn buttons and the unmortgaged cube colours.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MortgageManagerScript : MonoBehaviour
{
    /// <summary>
    /// Its active state gates all click handling in Update; mortBtn shows it and cancelBtn hides
    /// it.
    /// </summary>
    public GameObject MortgagePanel;
    /// <summary>
    /// mort_GM and un_highlightedGM hold the board cube most recently looked up by name.
    /// </summary>
    GameObject un_highlightedGM, highlightedGM, mort_GM;
    /// <summary>
    /// Carries the tapped city's number from Update to mortCalculated, which reads this field
    /// instead of taking a parameter, so it must be set right before each call. The values set here
    /// run from 1 to 35 and index the 36-entry mortgage flag arrays.
    /// </summary>
    int city_no;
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
        // A left click or tap is raycast only while the mortgage panel is open.
        if (Input.GetMouseButtonDown(0) && MortgagePanel.activeSelf)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hit;
            // Physics.Raycast reports the closest collider hit, so a city cube behind another
            // collider cannot be picked.
            if (Physics.Raycast(ray, out hit)) //if player click on city then
            {
                // Player 1 (index 0) can only pick objects tagged "homeN", and player 2 only
                // "player2homeN". A tap on the other player's city matches no branch and does
                // nothing. Numbers 5, 7, 9, 16, 18, 20, 27, 29 and 31 have no tag in either list,
                // so those squares cannot be mortgaged from this panel.
                if (RollDice.playerSelected == 0)
                {
                    // Example: a hit on "home12" sets city_no to 12, and mortCalculated then
                    // searches player 1's cityPanelPoints for 12.
                    if (hit.transform.gameObject.tag == "home1")
                    {
                        city_no = 1;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home2")
                    {
                        city_no = 2;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home3")
                    {
                        city_no = 3;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home4")
                    {
                        city_no = 4;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home6")
                    {
                        city_no =6;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home8")
                    {
                        city_no = 8;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home10")
                    {
                        city_no = 10;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home11")
                    {
                        city_no = 11;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home12")
                    {
                        city_no = 12;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home13")
                    {
                        city_no = 13;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home14")
                    {
                        city_no = 14;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home15")
                    {
                        city_no = 15;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home17")
                    {
                        city_no = 17;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home19")
                    {
                        city_no = 19;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home21")
                    {
                        city_no = 21;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home22")
                    {
                        city_no = 22;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home23")
                    {
                        city_no = 23;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home24")
                    {
                        city_no = 24;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home25")
                    {
                        city_no = 25;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home26")
                    {
                        city_no = 26;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home28")
                    {
                        city_no = 28;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home30")
                    {
                        city_no = 30;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home32")
                    {
                        city_no = 32;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home33")
                    {
                        city_no = 33;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home34")
                    {
                        city_no = 34;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "home35")
                    {
                        city_no = 35;
                        mortCalculated();
                    }
                }
                else
                {
                    // Same number mapping as above, with the "player2" prefix.
                    if (hit.transform.gameObject.tag == "player2home1")
                    {
                        city_no = 1;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home2")
                    {
                        city_no = 2;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home3")
                    {
                        city_no = 3;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home4")
                    {
                        city_no = 4;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home6")
                    {
                        city_no = 6;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home8")
                    {
                        city_no = 8;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home10")
                    {
                        city_no = 10;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home11")
                    {
                        city_no = 11;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home12")
                    {
                        city_no = 12;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home13")
                    {
                        city_no = 13;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home14")
                    {
                        city_no = 14;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home15")
                    {
                        city_no = 15;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home17")
                    {
                        city_no = 17;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home19")
                    {
                        city_no = 19;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home21")
                    {
                        city_no = 21;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home22")
                    {
                        city_no = 22;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home23")
                    {
                        city_no = 23;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home24")
                    {
                        city_no = 24;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home25")
                    {
                        city_no = 25;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home26")
                    {
                        city_no = 26;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home28")
                    {
                        city_no = 28;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home30")
                    {
                        city_no = 30;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home32")
                    {
                        city_no = 32;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home33")
                    {
                        city_no = 33;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home34")
                    {
                        city_no = 34;
                        mortCalculated();
                    }
                    else if (hit.transform.gameObject.tag == "player2home35")
                    {
                        city_no = 35;
                        mortCalculated();
                    }
                    // Logs the hit tag on every player-2 click, including objects that matched no
                    // city.
                    Debug.Log("---------------" + hit.transform.gameObject.tag);



                }
            }
        }
    }

    /// <summary>
    /// Searches the first 26 entries of the selected player's cityPanelPoints for city_no, so that
    /// array needs at least 26 entries. At each index i that matches, it pays MortgageValue[i] if
    /// the city is not yet mortgaged. The flag is set on payment, so a second tap on the same city,
    /// or a repeated number in cityPanelPoints, pays nothing more. The branch that runs depends on
    /// two-player mode and on the selected player.
    /// </summary>
    void mortCalculated()
    {
        for (int i = 0; i < 26; i++)
        {
            if (city_no == RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[i])
            {
                // In two-player mode each player has its own PlayerPrefs balance key and its own
                // flag array.
                if(MainMenu.isPlayingTypeDual == true)
                {
                    Debug.Log("----------------------------------------------");
                    if (RollDice.playerSelected == 0)
                    {
                        // Worked example: a balance of 1500 and MortgageValue[i] of 300 give 1800,
                        // which is saved back and shown as "₹ 1800/-".
                        int money = PlayerPrefs.GetInt("PlayerMoney");
                        // mortCity is static and indexed by city number, so every component that
                        // reads it sees the same state.
                        if (playerMoving.mortCity[city_no] == false)
                        {
                            money = money + RollDice.playerArray[0].GetComponent<playerMoving>().MortgageValue[i];
                            PlayerPrefs.SetInt("PlayerMoney", money);
                            RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().player1Price.text = "₹ " + money.ToString() + "/-";
                            playerMoving.mortCity[city_no] = true;
                            mort_GM = GameObject.Find("Cube (" + city_no + ")");
                            mort_GM = GameObject.Find("c" + city_no);
                            // The red stays after the panel closes, because cancelBtn whitens only
                            // the cubes whose city is flagged by neither player.
                            mort_GM.GetComponent<MeshRenderer>().material.color = Color.red;
                            Debug.Log("city is red:");
                            // Each successful mortgage lowers the shared counter mortgageableCities
                            // by one.
                            TMRPanelMAnager.mortgageableCities--;
                            Debug.Log("c2 :" + TMRPanelMAnager.mortgageableCities);
                        }
                    }

                    // This is a separate if rather than an else, but the block above does not
                    // change playerSelected, so at most one of the two blocks runs.
                    if (RollDice.playerSelected == 1)
                    {
                        // Player 2 is checked against player2Mort_city and credited under the
                        // Player2MoneyDual key, using the MortgageValue of player index 1.
                        if (playerMoving.player2Mort_city[city_no] == false)
                        {
                            int money = PlayerPrefs.GetInt("Player2MoneyDual");
                            Debug.Log("price  :" + RollDice.playerArray[1].GetComponent<playerMoving>().MortgageValue[i]);
                            money = money + RollDice.playerArray[1].GetComponent<playerMoving>().MortgageValue[i];
                            PlayerPrefs.SetInt("Player2MoneyDual", money);
                            RollDice.playerArray[1].GetComponent<MainPlayerMove>().player2Price.text = "₹ " + money.ToString() + "/-";
                            playerMoving.player2Mort_city[city_no] = true;
                            mort_GM = GameObject.Find("Cube (" + city_no + ")");
                            mort_GM = GameObject.Find("c" + city_no);
                            mort_GM.GetComponent<MeshRenderer>().material.color = Color.red;
                            Debug.Log("city is red:");
                            TMRPanelMAnager.mortgageableCities--;
                            Debug.Log("c2 :" + TMRPanelMAnager.mortgageableCities);
                        }
                    }
                }
                else if (RollDice.playerSelected == 0)
                {
                    // Against the computer only player 1 mortgages here, with its own key and
                    // flags; a tap on the computer's city during its turn pays nothing.
                    int money = PlayerPrefs.GetInt("PlayerMoney");
                    // Same sequence as the two-player branch for player 1: credit, save, relabel,
                    // flag, paint red, decrement.
                    if (playerMoving.mortCity[city_no] == false)
                    {
                        money = money + RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageValue[i];
                        PlayerPrefs.SetInt("PlayerMoney", money);
                        RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().player1Price.text = "₹ " + money.ToString() + "/-";
                        playerMoving.mortCity[city_no] = true;
                        mort_GM = GameObject.Find("Cube (" + city_no + ")");
                        mort_GM = GameObject.Find("c" + city_no);
                        mort_GM.GetComponent<MeshRenderer>().material.color = Color.red;
                        Debug.Log("city is red:");
                        TMRPanelMAnager.mortgageableCities--;
                        Debug.Log("c2 :" + TMRPanelMAnager.mortgageableCities);
                    }
                }
                


            }
        }
    }


    /// <summary>
    /// Only shows the panel. The mortgage itself happens on later clicks, which Update picks up.
    /// </summary>
    public void mortBtn()
    {
        MortgagePanel.SetActive(true);
    }

    /// <summary>
    /// Hands control back to the turn. Trade and Redeem become clickable again with their enabled
    /// sprites, while MortgageBtn is left as it is.
    /// </summary>
    public void cancelBtn()
    {
        btn_click.Play();
        MortgagePanel.SetActive(false);
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.interactable = true;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.interactable = true;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().TradeBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().tradeEnable;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().redeemEnable;
        // Sweeps squares 0 to 35, and each cube "c0" to "c35" must exist for its renderer to be
        // read. Cubes of cities mortgaged by either player keep their red, and every other cube
        // goes back to white.
        for (int i = 0; i < 36; i++)
        {
            un_highlightedGM = GameObject.Find("Cube (" + i + ")");
            un_highlightedGM = GameObject.Find("c" + i);
            if (playerMoving.mortCity[i] == false && playerMoving.player2Mort_city[i] == false)
            {
                un_highlightedGM.GetComponent<MeshRenderer>().material.color = Color.white;
            }
        }
        // End turn appears only when neither it nor the dice button is already visible, so a
        // player who still has to roll sees only the dice button.
        if(!(RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().endTurn.gameObject.activeSelf) && !(RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().diceBtn.gameObject.activeSelf))
        {
            RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().endTurn.gameObject.SetActive(true);
        }

    }
}
