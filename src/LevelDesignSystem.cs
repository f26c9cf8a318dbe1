/*
 * A CSV asset is picked by mode and stage and split into rows and cells. The values go straight
 * into GameManager fields, the PigDog settings and newly spawned objects. All of this runs once in
 * Start. For each prop row, ObjectSetting maps the row's category and index to a prefab and leaves
 * it in ObjectSave for the Instantiate that follows.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// Builds a stage from a CSV text asset. Row 0 holds camera and PigDog settings, row 1 the launch
/// path, row 2 the player object, and each later row one prop. Decimals are written with a dot
/// and read the same whatever the device's language.
/// </summary>
public class LevelDesignSystem : MonoBehaviour {	

	public GameManager manager;

	public TextAsset[] Number_LevelDesignCsv;
	public TextAsset[] Hard_LevelDesignCsv;
	public TextAsset[] Halloween_LevelDesignCsv;

	public string[] stringlist;

	/// <summary>
	/// When StageOnOff is true, StageNumber indexes the CSV array directly from zero. Otherwise
	/// manager.ModeStage is one-based, so stage 1 reads element 0.
	/// </summary>
	public bool StageOnOff;
	public int StageNumber = 1;

	public GameObject[] PlayObjectList;
    public GameObject[] GimmickList;
    public GameObject[] GoalList;
    public GameObject[] BackImageList;
    public GameObject[] DowCubeList;
    public GameObject[] SideCubeList;
    public GameObject[] PipeList;

	private GameObject ObjectSave;

	/// <summary>
	/// LevelDate holds the cells of the row being processed, and ObjectSetting reads them too, so
	/// it must be filled before that call.
	/// </summary>
	public string[] LevelDate;
	private string LevelDesignText;

	// Use this for initialization
	void Start () {
		manager = GameManager.Instance;

		// ModeCheck 0, 1 and 2 select the Number, Hard and Halloween lists. Any other value leaves
		// LevelDesignText null.
		switch (manager.ModeCheck) {
		case 0:
			if (StageOnOff == false) {
				LevelDesignText = Number_LevelDesignCsv [manager.ModeStage - 1].text;
			} else if (StageOnOff == true) {				
				LevelDesignText = Number_LevelDesignCsv [StageNumber].text;
			}
			break;
		case 1:
			if (StageOnOff == false) {
				LevelDesignText = Hard_LevelDesignCsv [manager.ModeStage - 1].text;
			} else if (StageOnOff == true) {
				LevelDesignText = Hard_LevelDesignCsv [StageNumber].text;
			}
			break;
		case 2:
			if (StageOnOff == false) {
				LevelDesignText = Halloween_LevelDesignCsv [manager.ModeStage - 1].text;
			} else if (StageOnOff == true) {
				LevelDesignText = Halloween_LevelDesignCsv [StageNumber].text;
			}
			break;
		}

		stringlist = LevelDesignText.Split ('\n');

		// The loop stops one short of the last split piece. For example, three rows ending in '\n'
		// split into four pieces, and indices 0–2 are read.
		for (int Number = 0; Number <= stringlist.Length - 2; Number++) {
			// There are three passes per row: pass 0 splits the row, pass 1 applies it, and pass 2
			// does nothing.
			for (int Line = 0; Line <= 2; Line++) {
				if (Line == 0) {
					LevelDate = stringlist [Number].Split (',');
				} else if (Line == 1) {					
					// Row 0 fills CameraMode, CamerRightPoint, CamerLeftPoint, CameraUpDownMode,
					// CamerUpPoint, CamerDownPoint, then PigDog X, Y and scale. An empty cell
					// keeps the current value, but the row still needs at least nine cells.
					if (Number == 0) {						
						if (LevelDate [0] != string.Empty) {
							manager.CameraMode = int.Parse (LevelDate [0]);
						}
						if (LevelDate [1] != string.Empty) {
							manager.CamerRightPoint = float.Parse (LevelDate [1], CultureInfo.InvariantCulture);
						}
						if (LevelDate [2] != string.Empty) {
							manager.CamerLeftPoint = float.Parse (LevelDate [2], CultureInfo.InvariantCulture);
						}
						if (LevelDate [3] != string.Empty) {
							manager.CameraUpDownMode = int.Parse (LevelDate [3]);
						}
						if (LevelDate [4] != string.Empty) {
							manager.CamerUpPoint = float.Parse (LevelDate [4], CultureInfo.InvariantCulture);
						}
						if (LevelDate [5] != string.Empty) {
							manager.CamerDownPoint = float.Parse (LevelDate [5], CultureInfo.InvariantCulture);
						}
						if (LevelDate [6] != string.Empty) {
							manager.PigDogSystemClass.PigDogPoint_X = float.Parse (LevelDate [6], CultureInfo.InvariantCulture);
						}
						if (LevelDate [7] != string.Empty) {
							manager.PigDogSystemClass.PigDogPoint_Y = float.Parse (LevelDate [7], CultureInfo.InvariantCulture);
						}
						if (LevelDate [8] != string.Empty) {
							manager.PigDogSystemClass.PigDogScale = float.Parse (LevelDate [8], CultureInfo.InvariantCulture);
						}
					} else if (Number == 1) {
						// Row 1 places the launch path: cells 0–1 give x and y, 2 the z rotation
						// and 3 a uniform scale. Cells 4–8 give AngleMoveOnOff, MaxUpAngle,
						// MaxDownAngle, AngleMoveSpeed and MaxSpeed. Cells 0–8 must hold numbers,
						// and only TurnSpeed in cell 9 may be empty.
						manager.WayAllObject.transform.position = new Vector3 (float.Parse (LevelDate [0], CultureInfo.InvariantCulture), float.Parse (LevelDate [1], CultureInfo.InvariantCulture), manager.WayAllObject.transform.position.z);
						manager.WayObject.transform.eulerAngles = new Vector3 (manager.WayObject.transform.eulerAngles.x, manager.WayObject.transform.eulerAngles.y, float.Parse (LevelDate [2], CultureInfo.InvariantCulture));
						manager.WayAllObject.transform.localScale = new Vector3 (float.Parse (LevelDate [3], CultureInfo.InvariantCulture), float.Parse (LevelDate [3], CultureInfo.InvariantCulture), 1);
						manager.AngleMoveOnOff = int.Parse (LevelDate [4]);
						manager.MaxUpAngle = float.Parse (LevelDate [5], CultureInfo.InvariantCulture);
						manager.MaxDownAngle = float.Parse (LevelDate [6], CultureInfo.InvariantCulture);
						manager.AngleMoveSpeed = float.Parse (LevelDate [7], CultureInfo.InvariantCulture);
						manager.MaxSpeed = float.Parse (LevelDate [8], CultureInfo.InvariantCulture);
						if (LevelDate [9] != string.Empty) {
							manager.TurnSpeed = float.Parse (LevelDate [9], CultureInfo.InvariantCulture);
						}
					} else if (Number == 2) {
						// Row 2 spawns the player from PlayObjectList[cell 0] and names it from
						// cell 1. Cells 2–3 give x and y, with z taken from WayObject. Cell 4
						// gives the z rotation, 5 a uniform scale, 6 the weight text shown with "
						// Kg", 7–8 the PlayObjectKg position and 9 its scale.
						manager.PlayObject = Instantiate (PlayObjectList [int.Parse (LevelDate [0])], PlayObjectList [int.Parse (LevelDate [0])].transform.position, PlayObjectList [int.Parse (LevelDate [0])].transform.rotation);
						manager.PlayObject.name = LevelDate [1];
						manager.PlayObject.transform.position = new Vector3 (float.Parse (LevelDate [2], CultureInfo.InvariantCulture), float.Parse (LevelDate [3], CultureInfo.InvariantCulture), manager.WayObject.transform.position.z);
						manager.PlayObject.transform.eulerAngles = new Vector3 (manager.PlayObject.transform.eulerAngles.x, manager.PlayObject.transform.eulerAngles.y, float.Parse (LevelDate [4], CultureInfo.InvariantCulture));
						manager.PlayObject.transform.localScale = new Vector3 (float.Parse (LevelDate [5], CultureInfo.InvariantCulture), float.Parse (LevelDate [5], CultureInfo.InvariantCulture), 1);						
						manager.PlayObjectKg.GetComponent<TextMesh> ().text = LevelDate [6] + " Kg";
						manager.PlayObjectKg.transform.position = new Vector3 (float.Parse (LevelDate [7], CultureInfo.InvariantCulture), float.Parse (LevelDate [8], CultureInfo.InvariantCulture), manager.PlayObjectKg.transform.position.z);
						manager.PlayObjectKg.transform.localScale = new Vector3 (float.Parse (LevelDate [9], CultureInfo.InvariantCulture), float.Parse (LevelDate [9], CultureInfo.InvariantCulture), 1);
					} else if (Number > 2) {
						// Later rows are props. Cell 0 gives the category, 1 the list index, 2 the
						// name, 3–4 x and y, 5 the z rotation, and 6–7 separate x and y scale,
						// while z stays at the prefab's own z. A category outside 1–6 leaves
						// ObjectSave as the previous row's prefab.
						ObjectSetting ();
						GameObject Object_Save = Instantiate (ObjectSave, ObjectSave.transform.position, ObjectSave.transform.rotation);						
						Object_Save.name = LevelDate [2];
						Object_Save.transform.position = new Vector3 (float.Parse (LevelDate [3], CultureInfo.InvariantCulture), float.Parse (LevelDate [4], CultureInfo.InvariantCulture), Object_Save.transform.position.z);
						Object_Save.transform.eulerAngles = new Vector3 (Object_Save.transform.eulerAngles.x, Object_Save.transform.eulerAngles.y, float.Parse (LevelDate [5], CultureInfo.InvariantCulture));
						Object_Save.transform.localScale = new Vector3 (float.Parse (LevelDate [6], CultureInfo.InvariantCulture), float.Parse (LevelDate [7], CultureInfo.InvariantCulture), 1);
					}
				}				
			}
		}
	}

	/// <summary>
	/// Categories 1–6 select GimmickList, GoalList, BackImageList, DowCubeList, SideCubeList and
	/// PipeList. For example, a row starting "2,0" picks GoalList[0].
	/// </summary>
	private void ObjectSetting(){
		if (int.Parse (LevelDate [0]) == 1) {
			ObjectSave = GimmickList [int.Parse (LevelDate [1])];		
        }else if (int.Parse (LevelDate [0]) == 2) {
            ObjectSave = GoalList [int.Parse (LevelDate [1])];
        }else if (int.Parse (LevelDate [0]) == 3) {
            ObjectSave = BackImageList [int.Parse (LevelDate [1])];
        }else if (int.Parse (LevelDate [0]) == 4) {
            ObjectSave = DowCubeList [int.Parse (LevelDate [1])];
        }else if (int.Parse (LevelDate [0]) == 5) {
            ObjectSave = SideCubeList [int.Parse (LevelDate [1])];
        }else if (int.Parse (LevelDate [0]) == 6) {
            ObjectSave = PipeList [int.Parse (LevelDate [1])];
		}
	}
}
