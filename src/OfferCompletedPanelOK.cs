/*
 * Handles the OK button of the offer-completed panel: it clears gray highlights on the board,
 * restores the Mortgage and Redeem buttons, shows end turn when needed and hides the panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class OfferCompletedPanelOK : MonoBehaviour
{
    public GameObject offerCompletedPanel;
    public AudioSource btn_click;
    GameObject cube;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ok()
    {
        btn_click.Play();
        for (int i = 0; i < 36; i++)
        {
            cube = GameObject.Find("Cube (" + i + ")");
            cube = GameObject.Find("c" + i);
            // Only gray is reset, so red mortgaged cubes and other colours are left as they are.
            if (cube.GetComponent<MeshRenderer>().material.color == Color.gray)
            {
                cube.GetComponent<MeshRenderer>().material.color = Color.white;
            }
        }
        // Trade is not touched here; only Mortgage and Redeem get back their interactability and
        // enabled sprites.
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.interactable = true;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.interactable = true;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().MortgageBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().mortgageEnable;
        RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().RedeemBtn.GetComponent<Image>().sprite = RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().redeemEnable;
        // Same end-turn rule as the mortgage panel's cancel: shown only if neither it nor the dice
        // button is visible.
        if (!(RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().endTurn.gameObject.activeSelf) && !(RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().diceBtn.gameObject.activeSelf))
        {
            RollDice.playerArray[RollDice.playerSelected].GetComponent<MainPlayerMove>().endTurn.gameObject.SetActive(true);
        }
        offerCompletedPanel.SetActive(false);
    }
}
