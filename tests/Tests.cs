/*
 * Drives the scenes built in example/Program.cs through the stub engine and checks the text of
 * Engine.Screen and engine statics. Load rebuilds the scene table, queues a scene and runs one
 * zero-second frame so OnEnable and Start have run. PlayerPrefs, Time.timeScale and
 * LevelController.SelectedLevel are static and carry over between tests.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	static void Load (string scene)
	{
		Program.Scenes ();
		Application.LoadLevel (scene);
		Engine.Frame (0);
	}

	static void Shows (string lines) => Assert.Contains (lines, Engine.Screen ());

	[Fact]
	public void Splash ()
	{
		Time.timeScale = 0;
		Load ("Splash");
		// With timeScale 0 this 9-second frame adds no game time.
		Engine.Frame (9);
		Time.timeScale = 1;
		Engine.Frame (2.5f);
		Assert.Null (Engine.next);
		Engine.Frame (1);
		Assert.Equal ("MainMenu", Engine.next);
	}

	[Fact]
	public void LevelMenu ()
	{
		PlayerPrefs.ints.Clear ();
		Load ("MainMenu");
		Shows ("Level 1 open");
		Shows ("Level 2 locked");
		PlayerPrefs.SetInt ("TotalLevelsUnlock", 3);
		PlayerPrefs.SetInt ("3_Star_", 2);
		Load ("MainMenu");
		// Button Level 3, then its Text child and three stars, two lit by the saved count.
		Shows ("3 open on 1\nText \"3\"\nstar1 on 1\nstar2 on 1\nstar3 off");
	}

	[Fact]
	public void LoadingIndicator ()
	{
		Load ("MainMenu");
		Engine.Frame (1);
		Shows ("0.5\nIndicator \"50%\"");
		Engine.Frame (2);
		Engine.Frame (0);
		Shows ("Indicator \"Done\"");
	}

	[Fact]
	public void PickingALevel ()
	{
		Load ("MainMenu");
		Time.timeScale = 0;
		Program.Click ("1");
		Program.Click ("5");
		Shows ("Click playing");
		Shows ("Loading \n");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelNo"));
		new LevelController { Loading_img = new GameObject ("") }.LevelClicked (1);
		Engine.Frame (0.2f);
		Assert.Equal ("GamePlay", Engine.next);
	}

	[Fact]
	public void LevelStarts ()
	{
		LevelController.SelectedLevel = 2;
		Load ("GamePlay");
		Shows ("LevelManager\nLevel 2 \nPlayer");
	}

	[Fact]
	public void AnimationKeys ()
	{
		LevelController.SelectedLevel = 1;
		Load ("GamePlay");
		Engine.Frame (0, "l");
		Engine.Frame (0, "r");
		Shows ("Player RightFire A");
		Engine.Frame (0, "i");
		Engine.Frame (0, "f");
		Shows ("Player IdleFire A");
	}
}
