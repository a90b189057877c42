/*
 * Runs the level-select screen. On enable it stores an unlocked count of 1 in PlayerPrefs if none
 * exists, then unlocks that many buttons and shows their numbers and earned stars. Update fills a
 * percentage loading bar over time. Clicking a level plays a click sound, saves the choice in a
 * static field and PlayerPrefs, shows a loading image, and after 0.2 seconds starts loading the
 * GamePlay scene asynchronously.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class LevelController : MonoBehaviour
{
	
	private SoundController soundController;
	public GameObject Loading_img;
	public Button[] levelsList;
	public static int SelectedLevel;
	public Sprite imgOn;

	public Transform loadingBar;
	public Transform TextIndicator;
	public Transform TextLoading;
	[SerializeField] float currentAmount;
	[SerializeField] float speed;
	private AsyncOperation async;

	void OnEnable ()
	{
		InitLevel ();
		UpdateLevelsUI ();
	

	}

	void Start ()
	{
		soundController = FindObjectOfType (typeof(SoundController)) as SoundController;
	}

	void InitLevel ()
	{
		// On a first run, level 1 becomes unlocked, so UpdateLevelsUI always finds a count to
		// read.
		if (!PlayerPrefs.HasKey ("TotalLevelsUnlock")) {

				
				PlayerPrefs.SetInt ("TotalLevelsUnlock", 1);
		}
	}
	void UpdateLevelsUI ()
	{
	int LevelsUnlock = PlayerPrefs.GetInt ("TotalLevelsUnlock");
	
		for (int i = 0; i < LevelsUnlock; i++) {
			
			levelsList [i].interactable = true;

			levelsList [i].image.sprite = imgOn;

			// Buttons are indexed from 0, but labels and PlayerPrefs keys start at 1. For example,
			// button 2 shows "3" and reads the stars from "3_Star_".
			levelsList [i].transform.FindChild("Text").GetComponent<Text>().text =(i+1).ToString(); 
			
			//******   Show available stars on each level ******/
			
			int stars = PlayerPrefs.GetInt (i + 1 + "_Star_");
			for (int j = 1; j <= stars; j++) {
				levelsList [i].transform.FindChild ("star" + j).GetComponent<Image> ().enabled = true;
			}
		}
	}

	void Update ()
	{
		
		if (currentAmount < 100 ) {
			currentAmount += speed * Time.deltaTime;
			TextIndicator.GetComponent<Text>().text = ((int)currentAmount).ToString() + "%";
			TextLoading.gameObject.SetActive (true);
			
		} else {
			
			TextLoading.gameObject.SetActive (false);
			TextIndicator.GetComponent<Text>().text ="Done";
		}

		loadingBar.GetComponent<Image> ().fillAmount = currentAmount / 100;
	
	
	}

	public void LevelClicked (int levelNum)
	{
		if (soundController != null) {
			soundController.ButtonClickPlay ();
		}
		Time.timeScale = 1;


		Loading_img.SetActive (true);
		
		SelectedLevel = levelNum;
		PlayerPrefs.SetInt ("LevelNo", levelNum);

			StartCoroutine (LoadingDelay ());
		
		
	}
    IEnumerator LoadingDelay ()
	{

		
		yield return new WaitForSeconds (0.2f);
		async = Application.LoadLevelAsync ("GamePlay");
		StopAllCoroutines ();
		
	}
	
}
