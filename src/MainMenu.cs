using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The menu's two game buttons: each picks the kind of game and loads the board, scene 1.
/// </summary>
public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// True for two players on one device, false against the computer.
	/// </summary>
	public static bool isPlayingTypeDual;
	public AudioSource btn_click;

	public void computerBtn()
	{
		btn_click.Play();
		isPlayingTypeDual = false;
		SceneManager.LoadScene(1);
	}

	public void dualPlayerBtn()
	{
		btn_click.Play();
		isPlayingTypeDual = true;
		SceneManager.LoadScene(1);
	}
}
