// Stand-in for the leaderboard and sign-in services (GooglePlayGames and UnityEngine.Social).
// Activate routes Social here; sign-in succeeds; scores and achievement progress are recorded;
// the leaderboard and achievements screens are printed.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public class LocalUser
	{
		public bool authenticated;

		public void Authenticate (Action<bool> callback)
		{
			authenticated = Social.Active;
			Debug.Log ("Sign-in: " + (authenticated ? "signed in" : "no service"));
			callback (authenticated);
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	/// <summary>Named by the game only in a using line; Game Center is not used.</summary>
	public static class GameCenterPlatform
	{
	}
}

namespace UnityEngine
{
	public static class Social
	{
		internal static bool Active;
		public static readonly LocalUser localUser = new LocalUser ();
		public static readonly List<string> Reported = new List<string> ();

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			Reported.Add ("score " + board + " " + score);
			Debug.Log ("Leaderboard " + board + ": " + score);
			callback (Active);
		}

		public static void ReportProgress (string achievement, double progress, Action<bool> callback)
		{
			Reported.Add ("achievement " + achievement + " " + progress);
			Debug.Log ("Achievement " + achievement + ": " + progress);
			callback (Active);
		}

		public static void ShowLeaderboardUI () { Debug.Log ("Leaderboard screen shown"); }
		public static void ShowAchievementsUI () { Debug.Log ("Achievements screen shown"); }
	}
}

namespace GooglePlayGames
{
	public static class PlayGamesPlatform
	{
		public static bool DebugLogEnabled;

		public static void Activate () { UnityEngine.Social.Active = true; }
	}
}
