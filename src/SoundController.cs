/*
 * Plays the button-click sound through the AudioSource held in buttonClick.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
	public AudioSource buttonClick;

	public void ButtonClickPlay ()
	{
		buttonClick.Play ();
	}
}
