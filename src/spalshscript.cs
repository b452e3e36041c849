using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spalshscript : MonoBehaviour
{
    /// <summary>
    /// A static field outlives scene reloads within one run, so the splash shows only once per app
    /// launch.
    /// </summary>
    private static bool isFirstTime = false;

    public GameObject AnimBg;

	bool doneSeconds;


	// Start is called before the first frame update
	void Start()
    {
		doneSeconds = false;

		// On every later load of the scene, the splash and its background are hidden at once.
		if (!isFirstTime)
        {
            isFirstTime = true;
            StartCoroutine(screenin());
        }
        else
        {
            gameObject.SetActive(false);
			AnimBg.SetActive(false);

		}

    }

    IEnumerator screenin()
    {
        // The splash stays up for five seconds of scaled time, so it lasts longer if timeScale is
        // reduced.
        yield return new WaitForSeconds(5f);
        doneSeconds = true;
        gameObject.SetActive(false);
		AnimBg.SetActive(false);

	}

	// Update is called once per frame
	void Update()
    {

    }
}
