/*
 * Applies a language choice when a language button is pressed. It stores setLangNo under the
 * "lang" PlayerPrefs key, which enemyMovement reads back during play. It then restyles the menu's
 * three labels and two indicator images and closes the selection panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class langSelected : MonoBehaviour {
	
	public int setLangNo;

	public GameObject LangSelectedPanel;
	public GameObject engIndiImg;
	public GameObject hindiIndiImg;
	public Text computerTxt;
	public Text dualplayerTxt;
	public Text LangBtnTxt;

	public Sprite highlight;
	public Sprite unhighlight;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void langSet()
	{
		Admanager.Instance.ShowFacebookFullScreenAd();
		PlayerPrefs.SetInt ("lang",setLangNo);
		// Reads back the value just stored, so langNo equals setLangNo.
		int langNo = PlayerPrefs.GetInt("lang");
		
		// Value 1 gives English labels in the "mainsceneFont" resource at size 28, with each
		// label's hindiGlyph component disabled. Any other value uses the alternative strings, the
		// "Chanakya" resource at size 40 and hindiGlyph enabled. The indicator sprites swap to
		// match.
		if(langNo == 1)
        {
			computerTxt.text = "COMPUTER";
			dualplayerTxt.text = "DUAL PLAYER";
            LangBtnTxt.text = "Language";
            
			engIndiImg.GetComponent<Image>().sprite = highlight;
			hindiIndiImg.GetComponent<Image>().sprite = unhighlight;

            

            computerTxt.font = Resources.Load("mainsceneFont") as Font;
            computerTxt.GetComponent<hindiGlyph>().enabled = false;
            computerTxt.fontSize = 28; 

            dualplayerTxt.font = Resources.Load("mainsceneFont") as Font;
            dualplayerTxt.GetComponent<hindiGlyph>().enabled = false;
            dualplayerTxt.fontSize = 28; 

            LangBtnTxt.font = Resources.Load("mainsceneFont") as Font;
            LangBtnTxt.GetComponent<hindiGlyph>().enabled = false;
            LangBtnTxt.fontSize = 28; 

		}
		else
        {
			computerTxt.text = "·¤´ŒØêÅUÚU";
			dualplayerTxt.text = "ÎôãÚUè ç¹ÜæÇ¸è";
            LangBtnTxt.text = "Öæáæ";
			
			engIndiImg.GetComponent<Image>().sprite = unhighlight;
			hindiIndiImg.GetComponent<Image>().sprite = highlight;



            computerTxt.font = Resources.Load("Chanakya") as Font;
            computerTxt.GetComponent<hindiGlyph>().enabled = true;
            computerTxt.fontSize = 40; 

            dualplayerTxt.font = Resources.Load("Chanakya") as Font;
            dualplayerTxt.GetComponent<hindiGlyph>().enabled = true;
            dualplayerTxt.fontSize = 40; 

            LangBtnTxt.font = Resources.Load("Chanakya") as Font;
            LangBtnTxt.GetComponent<hindiGlyph>().enabled = true;
            LangBtnTxt.fontSize = 40;
		}
		LangSelectedPanel.SetActive(false);
	}
}
