// Starts the game as the start does, on a fresh save, and reaches the scenes the tests drive.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Play
{
	/// <summary>A fresh engine on 1.LogoPage with an empty save in a file of its own.</summary>
	public static void Fresh (SystemLanguage language = SystemLanguage.English, int seed = 1)
	{
		System.Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", Path.Combine (Path.GetTempPath (), "tests-playerprefs.tsv"));
		PlayerPrefs.DeleteAll ();
		System.Environment.SetEnvironmentVariable ("CROSSMARKETING_URL", "file:///nonexistent/banner.png");
		Application.systemLanguage = language;
		Random.InitState (seed);
		Screen.width = 1920;
		Screen.height = 1080;
		Host.Start ();
	}

	/// <summary>From the start to the main page, with its buttons grown in.</summary>
	public static void ToMainPage (int seed = 1)
	{
		Fresh (seed: seed);
		Assert.True (Host.WaitFor ("2.MainPage"));
		Host.Wait (1);
	}

	/// <summary>From the start into a normal-mode stage, played until the shot is open. Tutorials
	/// count as seen unless asked for.</summary>
	public static GameManager ToStage (int stage, bool tutorials = false, int seed = 1)
	{
		ToMainPage (seed);
		return Enter (stage, tutorials);
	}

	/// <summary>From the main page into a normal-mode stage, played until the shot is open.</summary>
	public static GameManager Enter (int stage, bool tutorials = false)
	{
		PlayerPrefs.SetInt ("NormalModeStage", stage);
		if (!tutorials) PlayerPrefs.SetInt ("TutorialCheck", 4);
		Host.Tap ("Button_Normal");
		Assert.True (Host.WaitFor ("InGame"));
		return Ready ();
	}

	/// <summary>Runs frames until the stage is open for the shot.</summary>
	public static GameManager Ready ()
	{
		for (int i = 0; i < 300 && GameManager.Instance.GameOver != 1; i++) Host.Frames (1);
		Assert.Equal (1, GameManager.Instance.GameOver);
		Host.Frames (1);
		return GameManager.Instance;
	}

	/// <summary>From the start into the shop, the mascot's greeting begun.</summary>
	public static ShopPage ToShop ()
	{
		ToMainPage ();
		return EnterShop ();
	}

	public static ShopPage EnterShop ()
	{
		Host.Tap ("Button_Shop");
		Assert.True (Host.WaitFor ("3.ShopPage"));
		Host.Wait (1.5f);
		return ShopPage.ShopPageClass;
	}

	/// <summary>Restarts the game on the save the last run left.</summary>
	public static void Restart ()
	{
		Host.Start ();
		Assert.True (Host.WaitFor ("2.MainPage"));
		Host.Wait (1);
	}
}
