/*
 * On Start, a coroutine waits three seconds, then loads the MainMenu scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class SplashScript : MonoBehaviour {
	
	private void Start(){
		StartCoroutine (Wait_Splash ());
	}

	private void Update(){

	}
	
	private IEnumerator Wait_Splash()
	{
		// This wait uses scaled time, so a timeScale of zero delays loading indefinitely.
		yield return new WaitForSeconds(3);
		Application.LoadLevel("MainMenu");
	}
}
