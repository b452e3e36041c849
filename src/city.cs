/*
 * Holds one board square's city data, set in the Inspector. When clicked, it logs the square,
 * pauses the game and fills a shared detail popup with this city's name, image and prices, each
 * formatted as "₹ value/-".
 */
using UnityEngine;
using UnityEngine.UI;
public class city : MonoBehaviour {
	
	public int pos;
	public bool iscity = false;
	public int city_price = 0;
	public int rent_value =0;
	public int mortgage_value = 0;
	public string city_name;
	public Sprite city_img;
	
	public GameObject cityDetailShowPopup;
	public Text cityName;
	public Text cityMortgageValue;
	public Text cityRentValue;
	public Text cityPriceValue;
	public Image cityImg;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void showPopupCityOnClick()
	{	
		Debug.Log("pos : " + pos);
		Debug.Log("city name : " + city_name);
		Debug.Log("city price : " + city_price);
		
		
		// With timeScale 0, scaled-time waits such as WaitForSeconds stall until something
		// restores the scale.
		Time.timeScale = 0;
		
		cityDetailShowPopup.SetActive(true);
		cityName.text = city_name;
		cityMortgageValue.text = "₹ " + mortgage_value + "/-";
		cityRentValue.text = "₹ " + rent_value + "/-";
		cityPriceValue.text = "₹ " + city_price + "/-";
		
		
		cityImg.sprite = city_img;
		
		
		
	}
}
