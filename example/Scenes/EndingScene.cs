// Scene EndingPage as the scene file would hold it: the rising ending object, the run's stats in
// the text panel that grows in, the share button, the item-free clear marks and the home button.
using UnityEngine;

public static class EndingScene
{
	public static void Build ()
	{
		// With an orthographic size of 9 the view is 18 units tall, so the 60 by 40 EndingBack
		// button at z 5 spans all of it, behind the page's other objects.
		Kit.MainCamera ().orthographicSize = 9;
		Kit.Button ("EndingBack", 0, 0, 5).transform.localScale = new Vector3 (60, 40, 1);
		EnddingPage page = Kit.Obj ("EnddingPage").With<EnddingPage> ();
		Text_EnddingPage texts = page.gameObject.With<Text_EnddingPage> ();
		page.FaidInOutImage = Kit.Image ("FaidInOutImage", 0, 0, -5);
		page.FaidInOutImage.With<Animation> ();
		// The fade image starts with its renderer off, so it covers nothing until a script turns
		// it on.
		page.FaidInOutImage.GetComponent<Renderer> ().enabled = false;
		page.TouchSound = Kit.Sound ("TouchSound");
		page.EndObject = Kit.Image ("EndObject", 0, -6, 2);

		page.EndingTextUi = Kit.Obj ("EndingTextUi", 0, 3, -1);
		// Every stat label below is a child of this panel, so the grow clip scales them all
		// together.
		page.EndingTextUi.With<Animation> ().clip = Kit.Grow ("EndingTextUiOn", 1, 1);
		Transform ui = page.EndingTextUi.transform;
		page.PlayTime = Kit.Label ("PlayTime", 2, 1, 0, ui);
		page.PipeIn = Kit.Label ("PipeIn", 2, 0, 0, ui);
		page.HomeIn = Kit.Label ("HomeIn", 2, -1, 0, ui);
		page.BoomItem = Kit.Label ("BoomItem", 2, -2, 0, ui);
		page.FlyItem = Kit.Label ("FlyItem", 2, -3, 0, ui);
		// ObjectList and TextNumber pair by index: EndingTitle takes 159, PlayTimeUi 154, and so
		// on up to FlyItemUi with 158. Keep the two arrays in step when adding or removing a
		// label.
		texts.ObjectList = new[] { Kit.Label ("EndingTitle", 0, 2.5f, 0, ui), Kit.Label ("PlayTimeUi", -2, 1, 0, ui),
			Kit.Label ("PipeInUi", -2, 0, 0, ui), Kit.Label ("HomeInUi", -2, -1, 0, ui), Kit.Label ("BoomItemUi", -2, -2, 0, ui),
			Kit.Label ("FlyItemUi", -2, -3, 0, ui) };
		texts.TextNumber = new[] { 159, 154, 155, 156, 157, 158 };
		// The clear marks sit at x 4, to the right of the value labels at x 2 on the boom and fly
		// rows. Each one carries a clip named ItemClear.
		page.ItemBoom = Kit.Image ("ItemBoomClear", 4, -2, 0, ui);
		page.ItemFly = Kit.Image ("ItemFlyClear", 4, -3, 0, ui);
		page.ItemBoom.With<Animation> ().clip = new AnimationClip ("ItemClear");
		page.ItemFly.With<Animation> ().clip = new AnimationClip ("ItemClear");

		page.Share = Kit.Button ("Button_Share", 2, -5, -1);
		page.Share.GetComponent<Animation> ().clip = Kit.Grow ("ShareOn", 1.5f, 1.5f);
		Kit.Button ("Button_Home", -2, -5, -1, null, 1.5f);
		page.SnsEnddingClass = page.gameObject.With<SnsEndding> ();
		// SnsEndding gets the material of the share button's renderer.
		page.SnsEnddingClass.Button_Share = page.Share.GetComponent<Renderer> ().material;

		EnddingSystem endings = Kit.Obj ("EnddingSystem", 0, 0, 3).With<EnddingSystem> ();
		// The two ending prefabs are handed over in a fixed order: normal first, then hard.
		endings.EnddingObject = new[] { Kit.Prefab (Kit.Image ("Ending_Normal")), Kit.Prefab (Kit.Image ("Ending_Hard")) };
	}
}
