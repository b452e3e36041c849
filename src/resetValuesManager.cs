/*
 * Sets up a new match: each of the three money keys is set to 20000, the turn goes back to player
 * 0, the city counters are zeroed, and every ownership and mortgage flag for indices 0 to 35 is
 * cleared. Matching board objects are untagged, and the objects named by tagName prefixes plus
 * city numbers are destroyed.
 */
using UnityEngine;

public class resetValuesManager : MonoBehaviour
{
    public string[] tagName;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void reset()
    {
        Debug.Log("reset called:");
        PlayerPrefs.SetInt("PlayerMoney", 20000);
        PlayerPrefs.SetInt("Player2Money", 20000);
        PlayerPrefs.SetInt("Player2MoneyDual", 20000);
        RollDice.playerSelected = 0;
        TMRPanelMAnager.tradableCities = 0;
        TMRPanelMAnager.mortgageableCities = 0;
        TMRPanelMAnager.redeemableCities = 0;
        for(int i = 0; i < 36; i++)
        {
            playerMoving.city[i] = false;
            playerMoving.mortCity[i] = false;
            playerMoving.Player1City[i] = false;
            playerMoving.Player2City[i] = false;
            playerMoving.player2Mort_city[i] = false;
            GameObject.Find("c"+i).tag = "Untagged";
            GameObject.Find("Cube (" + i + ")").tag = "Untagged"; 
        }
        for (int j = 0; j < 2; j++)
        {
            for (int k = 0; k < 26; k++)
            {
                // Since playerSelected was zeroed above, the city numbers come from player 0's
                // cityPanelPoints. Only tagName[0] and tagName[1] are used.
                Destroy(GameObject.Find(tagName[j] + RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().cityPanelPoints[k]));
            }
        }
    }
}
