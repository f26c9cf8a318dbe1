// Scene 1.LogoPage as the scene file would hold it: the splash with its greeting, and the objects
// that live on through every later scene (NotDestory).
using UnityEngine;

public static class LogoScene
{
	/// <summary>
	/// Builds the splash scene in one call. The page is wired last because it takes the text
	/// manager, fade image, logo and greeting that are made above it.
	/// </summary>
	public static void Build ()
	{
		Kit.MainCamera ();
		// Each Lasting object gets NotDestory, so the text manager, music, purchase, play services
		// and analytics objects are the ones meant to outlive this scene.
		TextManager texts = Lasting ("TextManager").With<TextManager> ();
		texts.Korea = new Font { name = "Korea" };
		texts.English = new Font { name = "English" };
		texts.KoreaMaterial = Kit.Mat ("KoreaMaterial");
		texts.EnglishMaterial = Kit.Mat ("EnglishMaterial");

		GameObject bgm = Lasting ("BgmSystem");
		bgm.With<AudioSource> ();
		bgm.With<BgmSystem> ().BgmList = new AudioClip[7];
		// Fills the seven slots with clips named Bgm1 to Bgm7 because the name uses i + 1. The
		// array length and the loop bound must stay equal.
		for (int i = 0; i < 7; i++) bgm.GetComponent<BgmSystem> ().BgmList [i] = new AudioClip { name = "Bgm" + (i + 1) };
		Lasting ("InAppSystem").With<InAppSystem> ();
		PlayServicesSystem play = Lasting ("PlayServicesSystem").With<PlayServicesSystem> ();
		play.Ranking = new[] { "leaderboard_normal" };
		play.RankingHardMode = new[] { "leaderboard_hard" };
		play.GameClear = new[] { "achievement_normal_clear" };
		play.GameClearNoItem = new[] { "achievement_normal_clear_no_item" };
		play.HardModeClear = new[] { "achievement_hard_clear" };
		play.HardModeClearNoItem = new[] { "achievement_hard_clear_no_item" };
		Lasting ("AnalyticsSystem").With<AnalyticsSystem> ();

		// The fade cover sits at z -5, nearest the camera at z -10, and starts hidden with its
		// renderer off. The greeting below also starts hidden.
		GameObject fade = Kit.Image ("FaidInOutImage", 0, 0, -5);
		fade.With<Animation> ();
		fade.GetComponent<Renderer> ().enabled = false;
		GameObject logo = Kit.Image ("Logo", 0, 0, 1);
		GameObject good = Kit.Label ("GoodText", 0, 0, 1);
		good.GetComponent<Renderer> ().enabled = false;

		LogoPage page = Kit.Obj ("LogoPage").With<LogoPage> ();
		page.FaidInOutImage = fade;
		page.TextManagerClass = texts;
		// English text comes first and Korean second.
		page.TextCsv = new[] { Host.Data ("Text_English.txt"), Host.Data ("Text_Korean.txt") };
		page.Logo = logo;
		page.GoodText = good;
		// The same greeting label is handed to both scripts on the page object.
		page.gameObject.With<Text_LogoPage> ().GoodText = good;
	}

	static GameObject Lasting (string name)
	{
		GameObject o = Kit.Obj (name);
		o.With<NotDestory> ();
		return o;
	}
}
