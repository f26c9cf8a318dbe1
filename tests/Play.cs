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

	/// <summary>Restarts the game on the save the last run left.</summary>
	public static void Restart ()
	{
		Host.Start ();
		Assert.True (Host.WaitFor ("2.MainPage"));
		Host.Wait (1);
	}
}
