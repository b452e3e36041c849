/*
 * Each frame, moves the camera to height 3.9 beside the selected player's board side, chosen from
 * that player's playerMoveNo in four bands (0–9, 10–18, 19–27, 28 and up). Within a band one
 * coordinate tracks the player and the other is fixed.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		cameraPosition();
	}
	void cameraPosition()
	{
		// Example: playerMoveNo 12 fails the first test and passes 9 < 12 < 19, so the camera sits
		// at x -4.5 and trails the player's z by 2.
		if(RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo < 10)
		{
			transform.position= new Vector3(RollDice.playerArray[RollDice.playerSelected].transform.position.x,3.9f, -6.5f);
		}
		else if(RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo > 9 && RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo < 19)
		{
			transform.position= new Vector3(-4.5f,3.9f,RollDice.playerArray[RollDice.playerSelected].transform.position.z - 2.0f);
		}
		else if(RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo > 18 && RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo < 28)
		{
			transform.position= new Vector3(RollDice.playerArray[RollDice.playerSelected].transform.position.x,3.9f,2.5f);
		}
		else if(RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>().playerMoveNo > 27)
		{
			transform.position= new Vector3(4.5f,3.9f, RollDice.playerArray[RollDice.playerSelected].transform.position.z - 2.0f);
		}
	}
}
