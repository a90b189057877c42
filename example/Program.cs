// Does Unity's part: builds the scenes and runs frames.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
	/// <summary>
	/// Set each time the MainMenu scene is built; Click reads it only while that scene is current.
	/// </summary>
	static LevelController menu;

	/// <summary>
	/// The GameObject constructor registers the object in Engine.objects, so anything made here
	/// shows on the screen and is wiped at the next scene load.
	/// </summary>
	static T Add<T> (string name, Transform parent = null) where T : Component, new ()
	{
		var o = new GameObject (name);
		o.transform.parent = parent;
		return o.AddComponent<T> ();
	}

	public static void Scenes ()
	{
		Engine.scenes["Splash"] = () => Add<SplashScript> ("Splash");
		Engine.scenes["MainMenu"] = () => {
			Add<SoundController> ("Sound").buttonClick = Add<AudioSource> ("Click");
			menu = Add<LevelController> ("Menu");
			(menu.Loading_img = new GameObject ("Loading")).SetActive (false);
			menu.imgOn = new Sprite ();
			menu.loadingBar = Add<Image> ("Bar").transform;
			menu.TextIndicator = Add<Text> ("Indicator").transform;
			menu.TextLoading = Add<Text> ("Loading text").transform;
			// Sets the non-public instance field speed to 50 by reflection.
			typeof(LevelController).GetField ("speed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (menu, 50f);
			// Five buttons, each with an Image, a Text child and three hidden star Images as
			// children.
			menu.levelsList = Enumerable.Range (1, 5).Select (i => {
				var button = Add<Button> ("Level " + i);
				button.gameObject.AddComponent<Image> ();
				Add<Text> ("Text", button.transform);
				for (int j = 1; j <= 3; j++)
					Add<Image> ("star" + j, button.transform).enabled = false;
				return button;
			}).ToArray ();
		};
		Engine.scenes["GamePlay"] = () => {
			Add<LevelManager> ("Levels").LevelList = Enumerable.Range (1, 5).Select (i => new GameObject ("Level " + i) { activeSelf = false }).ToArray ();
			Add<Animator> ("Player").gameObject.AddComponent<Animation_Testing> ();
		};
	}

	public static void Click (string key)
	{
		// Key '1' picks index 0; keys off the list give null, so only an interactable button
		// passes, and '3' calls LevelClicked(3).
		if (Engine.scene == "MainMenu" && menu.levelsList.ElementAtOrDefault (key[0] - '1')?.interactable == true)
			menu.LevelClicked (key[0] - '0');
	}

	static void Main (string[] args)
	{
		Scenes ();
		// Each argument must be name=integer, e.g. TotalLevelsUnlock=3, stored before the first
		// scene runs.
		foreach (var pref in args.Select (a => a.Split ('=')))
			PlayerPrefs.SetInt (pref[0], int.Parse (pref[1]));
		Application.LoadLevel ("Splash");
		while (true) {
			var key = Console.KeyAvailable ? Console.ReadKey (true).KeyChar.ToString () : null;
			// Taken before Frame, which clears next, so the new scene is printed once it loads.
			var load = Engine.next != null;
			if (key != null)
				Click (key);
			Engine.Frame (0.1f, key);
			if (key != null || load)
				Console.WriteLine (Engine.Screen ());
			Thread.Sleep (100);
		}
	}
}
