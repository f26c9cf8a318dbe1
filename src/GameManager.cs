/*
 * Runs one play scene of a launch-and-fly game. On load it reads the chosen mode and that mode's
 * saved progress from PlayerPrefs, fades in, may play a camera intro, and then opens play. Each
 * frame, Update turns the mouse or touch position into a ray and passes it to ButtonDown,
 * ButtonStay or ButtonUp. Those either press a named button or, away from the buttons, charge the
 * launcher while held and fire the play object on release; taps after the shot become jumps. The
 * other game systems reach this manager through the static Instance, and GameOver, ShotOnOff and
 * GameStartCheckMode decide which inputs and per-frame checks run. Progress counters are written
 * back to PlayerPrefs through SaveEvent.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. Other systems, and BgmSystem through its manager field, reach this
    /// manager through it.
    /// </summary>
    public static GameManager Instance;
    public PlayObjectSetting PlayObjectSettingClass;
    public ShotLock ShotLockClass;
    public StopSystem StopSystemClass;  //일시정지시스템
    public CameraOutSystem CameraOutSystemClass;
    public GoalOutSystem GoalOutSystemClass;
    public BoomSystem BoomSystemClass;  //시작폭발&이펙트지우기
    public FlyItemSystem FlyItemSystemClass;    //날기아이템
    public StageMoveSystem StageMoveSystemClass;    //스테이블이 움직이는 시스템
    public SceneMove SceneMoveClass;    //씬 인&아웃
    public PigDogSystem PigDogSystemClass;  //튜토리얼이 나오면서 게임시작하는 시스템
    public GoalSystem GoalSystemClass;
    public TextManager TextManagerClass;
    public Text_InGame Text_InGameClass;
    public SoundSystem SoundSystemClass;    //인게임 전체 사운드 시스템
    public PopUpSystem PopUpSystemClass;
    public BgmSystem BgmSystemClass;
    public FaidInOut FaidInOutClass;    //인게임 스테이지가 나오는 UI 시스템
    public WayEvent WayEventClass;  //반동시스템
    public WaySetting WaySettingClass;  //스테이지에 있는 길의 시스템(날라가다가위로간다)
    public CostumeEvent CostumeEventClass;
    public CostumeSetting CostumeSettingClass;
    public TutorialSystem TutorialSystemClass;
    public TutorialEvent TutorialEventClass;
    public SnsShare SnsShareClass;
    public AdMobManager AdMobManagerClass;

    /// <summary>
    /// Play state. 1 means playing, and 0 means not yet started or paused; Button_Stop and
    /// Button_Play switch between the two. Charging, firing and the goal-camera checks all require
    /// 1.
    /// </summary>
    public int GameOver = 0;
    public bool CameraOut = false;
    public bool GoalCameraOut = false;

    public float Endding_PlayTime = 0;
    public int Endding_PipeIn = 0;
    public int Endding_HomeIn = 0;
    public int Endding_BoomItem = 0;
    public int Endding_FlyItem = 0;
    /// <summary>
    /// Set per mode in ModeSetting: 0 for Normal, 6 for Hard, 5 for Halloween.
    /// </summary>
    public int PipeCheckPoint = 0;
    public int ADPipeCheck = 0;
    /// <summary>
    /// Set to 3 when a camera mode is active at game start, otherwise 1.
    /// </summary>
    public int ADPipeMax = 0;

    public int ModeCheck = 0;
    public int ModeStage = 0;
    public int BestStage;
    public int NextStage;
    public int LongStageCheck = 0;
    public string LongStageCheckText;
    public float BestClearTimeSet;
    public string ModeText;

    public bool FlyTouchOnOff = true;
    public bool ShotTouchOnOff = false;
    public float ShotLockOnTime = 2;
    /// <summary>
    /// Awake overwrites this with the saved value. PlayerPrefs returns 0 for a key that was never
    /// set, so the 50 given here does not survive loading.
    /// </summary>
    public int EndingCount = 50;
    public GameObject PlayObject;
    public Color PlayObjectColor;
    public GameObject WayPlan;
    public GameObject WayObject;
    public GameObject WayAllObject;
    public GameObject WayPointPlan;
    public ParticleSystem ShotEff;
    public ParticleSystem TouchEff;
    public GameObject TouchEffColar;
    public float speed = 0;
    public float MaxSpeed = 0;
    public float SpeedPlus = 0;
    /// <summary>
    /// Seconds the current charge has been held. It is capped at TouchEndTime and zeroed after each
    /// shot.
    /// </summary>
    private float TouchShotTime = 0;
    public float TouchEndTime = 0;
    public int AngleMoveOnOff = 0;
    public float MaxUpAngle = 0;
    public float MaxDownAngle = 0;
    /// <summary>
    /// 1 swings the launcher upward and 2 swings it downward, in ObjectShotAngleEvent.
    /// </summary>
    private int UpDownMode = 1;
    public float AngleMoveSpeed = 1;
    /// <summary>
    /// The launcher's swing angle, kept in its own field so it can go negative; reading eulerAngles
    /// back would give a value in 0–360.
    /// </summary>
    private float StartAngleZ;
    /// <summary>
    /// Rises by 3 over a full charge. ObjectShotSystem_Up uses it to pick one of three shot
    /// strengths.
    /// </summary>
    private float ShotLevel = 0;
    public float TurnSpeed = 100;
    public float Gravity = 100;
    /// <summary>
    /// Texture scroll per second for the launcher strip. Charging makes it more negative, and each
    /// shot sets it to 0.
    /// </summary>
    private float scrollSpeed = -0.1f;
    public bool ShotOnOff = false;
    public bool ShotTouchCheck = false;
    public GameObject PlayObjectKg;
    public ParticleSystem WayChargingEff;
    public GameObject WayChargingEffPoint;
    public GameObject UI_Stage;

    //--------------------------------------------------------

    public bool GoalOnOff = false;
    public int GoalPipeCheck = 0;
    public GameObject GoalObject;

    //--------------------------------------------------------
    private bool TouchOnOff = false;
    public ParticleSystem FingerEff_Hit;
    public ParticleSystem FingerEff_NoHit;
    public ParticleSystem FingerEff_Charging;
    public GameObject FingerObject;
    public bool ContorlOnOff = false;

    //--------------------------------------------------------
    public float JumpCount = 2;
    public float JumpCountOne = 0;
    public float JumpCountMin = 0;
    /// <summary>
    /// Number of jumps made since this manager was created. It drives both jump height and the jump
    /// text.
    /// </summary>
    private float JumpCountCheck = 0;
    public GameObject JumpCountText;
    public bool JumpOnOff = true;
    public bool JumpCutOnOff = true;
    /// <summary>
    /// Sign of the spin applied on a jump: 1, -1 or 0.
    /// </summary>
    private float turn = -1;
    /// <summary>
    /// Flips on every jump after the ninth, so two text animations alternate.
    /// </summary>
    private float jumpChange = -1;
    public int TurnType = 0;
    public ParticleSystem JumpEff;
    public GameObject JumpTextEff;

    //-------------------------------------------------------
    public GameObject CameraObject;
    public GameObject MainCamera;
    public int CameraMode = 0;
    public bool CameraEvent = false;
    public float CamerEventPoint;
    public float CamerRightPoint;
    public float CamerLeftPoint;
    public int CameraUpDownMode = 0;
    public float CamerUpPoint;
    public float CamerDownPoint;
    public AnimationClip[] NormalModeCameraAniList;
    public bool ReCameraOnOff = true;
    public GameObject ButtonReCamera;
    public int FaidCheck = 0;
    private bool FaidOnOff = false;
    /// <summary>
    /// The ray and hit are shared. Update sets the ray, the input handlers raycast into hit, and
    /// the finger-effect and button-animation helpers read hit.
    /// </summary>
    private Ray ray;
    private RaycastHit hit;
    public bool GameStartCheck = false;
    /// <summary>
    /// 0 until the fade-in coroutine ends, 1 while Update polls for the start conditions, and 2
    /// once GameStartEvent has run.
    /// </summary>
    public int GameStartCheckMode = 0;
    public int TutorialCheck = 0;
    public GameObject BestStageUi;
    public bool BoomItemOnOff = true;
    public bool GoalCutCheck = true;
    public float AdTime = 0;

    public int Test_StartStage;
    public bool Test_StartSetting;
    public int Test_Mode;
    public bool Test_ModeSetting;

    void Awake()
    {
        // The static reference is set before any Start runs, so other objects can use it from
        // their own Start.
        Instance = this;
        // Resets the time scale to normal whenever the scene loads, whatever value it had before.
        Time.timeScale = 1;

        // The test flags overwrite saved mode and stage values here. Awake runs before Start, so
        // ModeSetting in Start already reads the overwritten values.
        if (Test_ModeSetting == true)
        {
            PlayerPrefs.SetInt("ModeSetting", Test_Mode);
        }

        if (Test_StartSetting == true)
        {
            PlayerPrefs.SetInt("NormalModeStage", Test_StartStage);
            PlayerPrefs.SetInt("HardModeStage", Test_StartStage);
            PlayerPrefs.SetInt("HalloweenModeStage", Test_StartStage);
        }

        FaidInOutClass.FaidInOutImage.GetComponent<Renderer>().enabled = true;
        // Each of these falls back to 0 when its key is missing.
        EndingCount = PlayerPrefs.GetInt("EndingCount");
        TutorialCheck = PlayerPrefs.GetInt("TutorialCheck");
        AdTime = PlayerPrefs.GetFloat("AdTime");
    }

    void Start()
    {
        // BgmSystem's static reference is taken when it exists, and this manager is registered
        // with it.
        if (BgmSystem.BgmSystemClass != null)
        {
            BgmSystemClass = BgmSystem.BgmSystemClass;
            BgmSystemClass.manager = Instance;
        }

        // ModeSetting must run before the fade-in coroutine starts, because the coroutine reads
        // ModeStage and LongStageCheck.
        ModeSetting(PlayerPrefs.GetInt("ModeSetting"));
        // Starts the swing from the launcher's angle as placed in the scene.
        StartAngleZ = WayObject.transform.eulerAngles.z;
        JumpCountMin = PlayerPrefs.GetFloat("ItemJumpMin");
        JumpCountOne = PlayerPrefs.GetFloat("ItemJump");
        // Available jumps are the sum of two saved pools. ObjectJump spends ItemJump first, then
        // ItemJumpMin.
        JumpCount = (JumpCountOne + JumpCountMin);
        JumpCountText.GetComponent<TextMesh>().text = "X " + JumpCount;

        StartCoroutine(GameStartFaidIn(0.5f));

        if (TextManager.TextManagerClass != null)
        {
            TextManagerClass = TextManager.TextManagerClass;
        }
    }

    /// <summary>
    /// Update calls this every frame while GameStartCheckMode is 1, and the fade-in coroutine calls
    /// it once. With a camera mode active, play starts only on a frame where the camera object's x
    /// is exactly 0, so a camera intro has to end at x 0. With neither mode positive, play starts
    /// at once and the re-camera button is hidden.
    /// </summary>
    private void GameStartCheckEvent()
    {
        if (CameraMode > 0 || CameraUpDownMode > 0)
        {
            ButtonReCamera.GetComponent<Renderer>().enabled = true;
            ButtonReCamera.GetComponent<Collider>().enabled = true;
            ADPipeMax = 3;

            if (CameraObject.transform.position.x == 0)
            {
                GameStartEvent();
            }
        }
        else if (CameraMode == 0 || CameraUpDownMode == 0)
        {
            ADPipeMax = 1;
            GameStartEvent();
            ButtonReCamera.GetComponent<Renderer>().enabled = false;
            ButtonReCamera.GetComponent<Collider>().enabled = false;
        }
    }

    /// <summary>
    /// The GameStartCheck guard makes this run only once even though it is polled. It speeds up the
    /// launcher, sets GameOver to 1, unlocks shooting and starts the tutorial system. The boom-item
    /// popup check follows half a second later.
    /// </summary>
    private void GameStartEvent()
    {
        if (GameStartCheck == false)
        {
            MaxSpeed += SpeedPlus;
            GameStartCheck = true;
            GameStartCheckMode = 2;
            GameOver = 1;
            ShotLockClass.ShotLockOpen();
            SoundSystemClass.GameStartEvent();
            WayObject.GetComponent<Animation>().Play("StartEvent_On");
            PigDogSystemClass.PigDogStart();
            StartCoroutine(BoomPopup(0.5f));
        }
    }

    /// <summary>
    /// Modes 0, 1 and 2 load their own saved data. For any other value ModeText keeps its previous
    /// value and ModeDateSetting is not called, but the stage labels are still written.
    /// </summary>
    private void ModeSetting(int Mode)
    {
        ModeCheck = Mode;
        FaidInOutClass.FadeInOutEvent(ModeCheck);
        FaidCheck = PlayerPrefs.GetInt("FaidCheck" + ModeCheck);

        if (ModeCheck == 0)
        {
            ModeText = "Normal";
            PipeCheckPoint = 0;
            ModeDateSetting();
        }
        else if (ModeCheck == 1)
        {
            ModeText = "Hard";
            PipeCheckPoint = 6;
            ModeDateSetting();
        }
        else if (ModeCheck == 2)
        {
            ModeText = "Halloween";
            PipeCheckPoint = 5;
            ModeDateSetting();
        }

        BestStageUi.GetComponent<TextMesh>().text = ": " + BestStage;
        UI_Stage.GetComponent<TextMesh>().text = Text_InGameClass.Text_UiStage + ModeStage;
        FaidInOutClass.StageCountTextStart(ModeCheck, ModeStage, PlayerPrefs.GetInt("EndingCount"));
    }

    /// <summary>
    /// Every key is prefixed with ModeText, so each mode keeps separate progress. A stored stage of
    /// 0, which includes a missing key, is saved back as 1. BestStage ends up as the larger of the
    /// saved maximum and the current stage. For example, with stage 7 and a saved max of 5, the max
    /// is saved as 7 and BestStage becomes 7.
    /// </summary>
    public void ModeDateSetting()
    {
        LongStageCheck = PlayerPrefs.GetInt(ModeText + "_LongStageCheck");
        LongStageCheckText = ModeText + "_LongStageCheck";
        Endding_PlayTime = PlayerPrefs.GetFloat(ModeText + "ModePlayTime");
        Endding_PipeIn = PlayerPrefs.GetInt(ModeText + "ModePipeIn");
        Endding_HomeIn = PlayerPrefs.GetInt(ModeText + "ModeHomeIn");
        Endding_BoomItem = PlayerPrefs.GetInt(ModeText + "ModeBoom");
        Endding_FlyItem = PlayerPrefs.GetInt(ModeText + "ModeFly");
        BestClearTimeSet = PlayerPrefs.GetFloat("Save_" + ModeText + "ModePlayTime");
        if (PlayerPrefs.GetInt(ModeText + "ModeStage") == 0)
        {
            PlayerPrefs.SetInt(ModeText + "ModeStage", 1);
            ModeStage = 1;
        }
        else
        {
            ModeStage = PlayerPrefs.GetInt(ModeText + "ModeStage");
        }


        if (ModeStage > PlayerPrefs.GetInt("Max" + ModeText + "ModeStage"))
        {
            PlayerPrefs.SetInt("Max" + ModeText + "ModeStage", ModeStage);
            BestStage = ModeStage;
        }
        else if (ModeStage <= PlayerPrefs.GetInt("Max" + ModeText + "ModeStage"))
        {
            BestStage = PlayerPrefs.GetInt("Max" + ModeText + "ModeStage");
        }
    }

    /// <summary>
    /// Code 1 saves play time and ad time. Codes 2 to 5 each add one to a counter and save it. Any
    /// other value does nothing.
    /// </summary>
    public void SaveEvent(int SaveCheck)
    {
        if (SaveCheck == 1)
        {
            PlayerPrefs.SetFloat(ModeText + "ModePlayTime", Endding_PlayTime);
            PlayerPrefs.SetFloat("AdTime", AdTime);
        }
        else if (SaveCheck == 2)
        {
            Endding_PipeIn += 1;
            PlayerPrefs.SetInt(ModeText + "ModePipeIn", Endding_PipeIn);
        }
        else if (SaveCheck == 3)
        {
            Endding_HomeIn += 1;
            PlayerPrefs.SetInt(ModeText + "ModeHomeIn", Endding_HomeIn);
        }
        else if (SaveCheck == 4)
        {
            Endding_BoomItem += 1;
            PlayerPrefs.SetInt(ModeText + "ModeBoom", Endding_BoomItem);
        }
        else if (SaveCheck == 5)
        {
            Endding_FlyItem += 1;
            PlayerPrefs.SetInt(ModeText + "ModeFly", Endding_FlyItem);
        }
    }

    /// <summary>
    /// Runs every frame from Update. The totals reach PlayerPrefs only through SaveEvent(1).
    /// </summary>
    public void PlayTimeCheck()
    {
        Endding_PlayTime += Time.deltaTime;
        AdTime += Time.deltaTime;
    }

    //-------------------------------------------------

    public void FingerEffEventHit()
    {
        FingerObject.transform.position = new Vector3(hit.point.x, hit.point.y, FingerObject.transform.position.z);
        FingerEff_Hit.Play();
        SoundSystemClass.Button_TouchSoundEvent();
    }

    public void FingerEffEventNoHit()
    {
        FingerObject.transform.position = new Vector3(hit.point.x, hit.point.y, FingerObject.transform.position.z);
        FingerEff_NoHit.Play();
    }

    public void FingerEffEventCharging()
    {
        FingerObject.transform.position = new Vector3(hit.point.x, hit.point.y, FingerObject.transform.position.z);
        FingerEff_Charging.Play();
    }

    /// <summary>
    /// Plays the hit object's default animation if it has an Animation component; otherwise nothing
    /// happens.
    /// </summary>
    public void ButtonHitAni()
    {
        if (hit.transform.gameObject.GetComponent<Animation>())
        {
            hit.transform.gameObject.GetComponent<Animation>().Play();
        }
    }

    /// <summary>
    /// Handles the press frame. Buttons are matched by the name of the collider hit. Any other
    /// collider arms charging before the shot, or triggers a jump after it. A press that hits no
    /// collider does nothing.
    /// </summary>
    public void ButtonDown()
    {
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.transform.gameObject.name == "Button_ReStart")
            {
                FaidEvent();
                FingerEffEventHit();
                // Reloads the current scene, which restarts the stage.
                SceneMoveClass.SceneMoveEvent(Application.loadedLevelName);
                ButtonHitAni();
                SaveEvent(1);
            }
            else if (hit.transform.gameObject.name == "Button_ReSet")
            {
                FingerEffEventHit();
                ButtonHitAni();
                // The first reset press only plays the confirmation animations. Nothing is cleared
                // until Button_ReSetOk is pressed.
                StopSystemClass.Button_ReSet.GetComponent<Animation>().Play();
                StopSystemClass.Button_ReSetOk.GetComponent<Animation>().Play("Button_ReSetOk");
            }
            else if (hit.transform.gameObject.name == "Button_ReSetOk")
            {
                FaidEvent();
                FingerEffEventHit();
                ButtonHitAni();
                // Saved progress for this mode is cleared before the scene reloads, so
                // ModeDateSetting then reads stage 1.
                ReSetSetting();
                SceneMoveClass.SceneMoveEvent(Application.loadedLevelName);
            }
            else if (hit.transform.gameObject.name == "Button_Stop")
            {
                // Pausing moves GameOver from 1 to 0 and blocks jumps. Button_Play on release
                // reverses both.
                if (GameOver == 1)
                {
                    GameOver = 0;
                }

                StopSystemClass.StopEvent();
                FingerEffEventHit();
                ShotLockClass.ShotLockOff();
                JumpOnOff = false;
                ButtonHitAni();
            }
            else if (hit.transform.gameObject.name == "Button_ItemBoom")
            {
                // Requires play to have started and the item not already used; BoomItemOnOff is
                // cleared only when the item actually fires. Before the shot, or with no items or
                // play disabled, a popup is shown instead.
                if (GameOver >= 1 && BoomItemOnOff == true)
                {
                    FingerEffEventHit();
                    ButtonHitAni();

                    if (ShotOnOff == true)
                    {
                        if (BoomSystemClass.PlayOnOff == true)
                        {
                            if (BoomSystemClass.BoomCount > 0)
                            {
                                BoomItemOnOff = false;
                                BoomSystemClass.BoomItemEvent();
                            }
                            else
                            {
                                PopUpSystemClass.PopUpOn(7, 1);
                            }
                        }
                        else
                        {
                            PopUpSystemClass.PopUpOn(8, 0);
                        }
                    }
                    else
                    {
                        if (BoomSystemClass.PlayOnOff == true)
                        {
                            if (BoomSystemClass.BoomCount > 0)
                            {
                                PopUpSystemClass.PopUpOn(6, 0);
                            }
                            else
                            {
                                PopUpSystemClass.PopUpOn(7, 1);
                            }
                        }
                        else
                        {
                            PopUpSystemClass.PopUpOn(8, 0);
                        }
                    }
                    SaveEvent(1);
                }
            }
            else if (hit.transform.gameObject.name == "Button_ItemFly")
            {
                // Works only while GameOver is not 1. FlyTouchOnOff allows a single attempt, and
                // FlyItemStart is called even after one of the popups has been shown.
                if (GameOver != 1)
                {
                    FingerEffEventHit();
                    ButtonHitAni();
                    if (FlyTouchOnOff == true)
                    {
                        FlyTouchOnOff = false;
                        SaveEvent(1);

                        if (FlyItemSystemClass.FlyItemCount < 1)
                        {
                            PopUpSystemClass.PopUpOn(7, 2);
                        }

                        if (FlyItemSystemClass.FlyOnOff == 2)
                        {
                            PopUpSystemClass.PopUpOn(8, 0);
                        }

                        if (FlyItemSystemClass.FlyOnOff == 3)
                        {
                            PopUpSystemClass.PopUpOn(9, 0);
                        }
                        FlyItemSystemClass.FlyItemStart();
                    }
                }
            }
            else if (hit.transform.gameObject.name == "Button_ReCamera")
            {
                // Allowed only before the shot. It replays the camera's "Re" animation and blocks
                // further presses until GoalOutCheck runs three seconds later.
                if (ShotOnOff == false && ReCameraOnOff == true)
                {
                    ReCameraOnOff = false;
                    CameraMoveAniSetting("Re");
                    GoalOutSystemClass.CameraOutOut();
                    StartCoroutine(GoalOutCheck(3));
                    FingerEffEventHit();
                    ButtonHitAni();
                }
            }
            else if (hit.transform.gameObject.name == "Tutorial_Button")
            {
                FingerEffEventHit();
                ButtonHitAni();
                PigDogSystemClass.TalkExit = true;
            }
            else if (hit.transform.gameObject.name == "Button_Sound")
            {
                FingerEffEventHit();
                ButtonHitAni();
                SoundOption.SoundOptionClass.SoundOptionChange();
            }
            else if (hit.transform.gameObject.name == "Button_PigDog")
            {
                FingerEffEventHit();
                ButtonHitAni();
                PigDogOption.PigDogOptionClass.PigDogOptionChange();
            }
            else if (hit.transform.gameObject.name == "Button_Share")
            {
                FingerEffEventHit();
                ButtonHitAni();
                SnsShareClass.SnsShareSetting();
            }
            else if (hit.transform.gameObject.name == "Button_Noads")
            {
                FingerEffEventHit();
                ButtonHitAni();

                if (InAppSystem.InAppSystemClass != null)
                {
                    InAppSystem.InAppSystemClass.InAppSetting(1);
                }
            }
            else if (hit.transform.gameObject.name == "Button_Trophy")
            {
                FingerEffEventHit();
                ButtonHitAni();

                if (PlayServicesSystem.PlayServicesSystemClass != null)
                {
                    PlayServicesSystem.PlayServicesSystemClass.AchievementsIn();
                }
            }
            else if (hit.transform.gameObject.name == "Button_Ranking")
            {
                FingerEffEventHit();
                ButtonHitAni();

                if (PlayServicesSystem.PlayServicesSystemClass != null)
                {
                    PlayServicesSystem.PlayServicesSystemClass.RankingIn();
                }
            }
            else if (ShotOnOff == false)
            {
                // Arms charging. ButtonStay charges only after this flag has been set by a press.
                ShotTouchCheck = true;
            }
            //날라가는 중에 누르면 점프
            else if (ShotOnOff == true && GoalOnOff == false && JumpCount > 0 && JumpOnOff == true && JumpCutOnOff == true)
            {
                FingerEffEventNoHit();
                ObjectJump();
                SoundSystemClass.JumpSoundEvent();
            }
        }
    }

    /// <summary>
    /// Runs on held frames, but not on the press frame itself, because Update checks these inputs
    /// as exclusive branches. The empty branches make holding over those buttons do nothing, so the
    /// launcher charges only while the held point is on some other collider.
    /// </summary>
    public void ButtonStay()
    {
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.transform.gameObject.name == "Button_ReStart")
            {

            }
            else if (hit.transform.gameObject.name == "Button_ItemBoom")
            {

            }
            else if (hit.transform.gameObject.name == "Button_ReCamera")
            {

            }
            else if (hit.transform.gameObject.name == "Button_Shop")
            {

            }
            else if (ShotOnOff == false && GameOver == 1 && ContorlOnOff == false && ShotTouchCheck == true)
            {
                FingerEffEventCharging();
                ShotLockClass.ShotLockOff();
                ObjectShotSystem_Touch();
                WayScroll();
                // The re-camera button is hidden as soon as charging starts.
                ButtonReCamera.GetComponent<Renderer>().enabled = false;
                ButtonReCamera.GetComponent<Collider>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Runs on the release frame. A shot fires only if a charge was actually started, which sets
    /// ShotTouchOnOff, and only if the release point is still over a collider.
    /// </summary>
    void ButtonUp()
    {
        if (Physics.Raycast(ray, out hit))
        {

            if (hit.transform.gameObject.name == "Button_Play")
            {
                if (GameOver == 0)
                {
                    GameOver = 1;
                }

                StopSystemClass.StopEvent();
                FingerEffEventHit();
                ShotLockClass.ShotLockOpen();
                JumpOnOff = true;
                ButtonHitAni();
            }
            else if (hit.transform.gameObject.name == "Button_Home")
            {
                SaveEvent(1);
                FaidEvent();
                FingerEffEventHit();
                SceneMoveClass.SceneMoveEvent("2.MainPage");
                FaidInOutClass.NoTextImage();
                ButtonHitAni();
                AdMobManagerClass.ShowInterstitialAd();
            }
            else if (hit.transform.gameObject.name == "Button_Shop")
            {
                SaveEvent(1);
                FaidEvent();
                FingerEffEventHit();
                SceneMoveClass.SceneMoveEvent("3.ShopPage");
                FaidInOutClass.NoTextImage();
                ButtonHitAni();
                // The shop page receives a flag and the current scene name before the scene
                // changes.
                PlayerPrefs.SetInt("SceenSetting", 1);
                PlayerPrefs.SetString("BeforeSceen", Application.loadedLevelName);
                AdMobManagerClass.ShowInterstitialAd();
            }
            else if (hit.transform.gameObject.name == "Button_TutorialX")
            {
                FingerEffEventHit();
                TutorialEventClass.TutorialEventBack();
                ContorlOnOff = false;
            }
            else if (ShotOnOff == false && GameOver == 1 && ShotTouchOnOff == true && ContorlOnOff == false)
            {
                ObjectShotSystem_Up();
                FingerEff_Charging.Stop();
            }
        }
    }

    // Gravity is a force, so it is added once per physics step, whatever the frame rate.
    void FixedUpdate()
    {
        ObjectGravity();
    }

    void Update()
    {
        // Play and ad time build up on every frame, before input is handled.
        PlayTimeCheck();

        // Touches arrive through the mouse API. Only one of press, hold or release is handled in a
        // frame.
        if (Input.GetMouseButtonDown(0))
        {
            TouchOnOff = true;
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            ButtonDown();
        }
        else if (Input.GetMouseButton(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            ButtonStay();
        }
        else if (Input.GetMouseButtonUp(0))
        {
            TouchOnOff = false;
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            ButtonUp();
        }

        if (AngleMoveOnOff == 1)
        {
            ObjectShotAngleEvent();
        }

        if (CameraOut == true)
        {
            CameraOutSystemClass.CameraOutEvent();
        }

        if (GameOver == 1 && GoalCutCheck == true)
        {
            GoalOutSystemClass.GoalCameraOnOff();
            if (GoalCameraOut == true)
            {
                GoalOutSystemClass.GoalOutEvent();
                GoalOutSystemClass.GoalPointCheck();
            }
        }

        if (FlyItemSystemClass.ItemFlySoundOnOff == true)
        {
            FlyItemSystemClass.ItemFlySoundEvent();
        }

        BackButton();

        // Polls the start conditions each frame until GameStartEvent sets GameStartCheck.
        if (GameStartCheckMode == 1 && GameStartCheck == false)
        {
            GameStartCheckEvent();
        }
    }

    /// <summary>
    /// The TurnType values: 0 picks 1, -1 or 0 at random, each a third of the time, since the upper
    /// bound of the integer range is excluded. 1, 2 and 3 fix the spin. 4 flips the previous spin,
    /// so it starts at 1 because turn begins at -1. Any other value leaves turn unchanged.
    /// </summary>
    public void TurnTypeEvent()
    {
        switch (TurnType)
        {
            case 0:
                int RandomInt;
                RandomInt = Random.RandomRange(1, 4);
                if (RandomInt == 1)
                {
                    turn = 1;
                }
                else if (RandomInt == 2)
                {
                    turn = -1;
                }
                else
                {
                    turn = 0;
                }
                break;
            case 1:
                turn = 1;
                break;
            case 2:
                turn = -1;
                break;
            case 3:
                turn = 0;
                break;
            case 4:
                turn *= -1;
                break;
        }
    }

    /// <summary>
    /// Applies spin, then replaces only the vertical velocity. Jump height shrinks as jumps add up:
    /// with n prior jumps it is 1 + (10 − n) × 1.2 for n &lt; 10 (13 for the first, 2.2 for the
    /// tenth), 5 for n 10 to 14, and 1 after that.
    /// </summary>
    public void ObjectJump()
    {
        ShotLockOnTime = 1;
        TurnTypeEvent();
        PlayObject.GetComponent<Rigidbody>().AddTorque(0, 0, TurnSpeed * turn);
        if (JumpCountCheck < 10)
        {
            PlayObject.GetComponent<Rigidbody>().velocity = new Vector3(PlayObject.GetComponent<Rigidbody>().velocity.x, 1 + (10 - JumpCountCheck) * 1.2f, PlayObject.GetComponent<Rigidbody>().velocity.z);
        }
        else if (JumpCountCheck >= 10 && JumpCountCheck < 15)
        {
            PlayObject.GetComponent<Rigidbody>().velocity = new Vector3(PlayObject.GetComponent<Rigidbody>().velocity.x, 5, PlayObject.GetComponent<Rigidbody>().velocity.z);
        }
        else if (JumpCountCheck >= 15)
        {
            PlayObject.GetComponent<Rigidbody>().velocity = new Vector3(PlayObject.GetComponent<Rigidbody>().velocity.x, 1, PlayObject.GetComponent<Rigidbody>().velocity.z);
        }

        JumpCountCheck += 1;

        // The ItemJump pool is spent before the ItemJumpMin pool. Only ItemJump is written back to
        // PlayerPrefs.
        if (JumpCountOne > 0)
        {
            JumpCountOne -= 1;
        }
        else if (JumpCountOne <= 0 && JumpCountMin > 0)
        {
            JumpCountMin -= 1;
        }
        PlayerPrefs.SetFloat("ItemJump", JumpCountOne);
        JumpCount = (JumpCountOne + JumpCountMin);
        JumpCountText.GetComponent<TextMesh>().text = "X " + JumpCount;

        JumpEff.Play();
        JumpEff.transform.position = new Vector3(PlayObject.transform.position.x, (PlayObject.transform.position.y - 0.6f), JumpEff.transform.position.z);

        // Jumps 1 to 9 each have their own text animation. After that, jumpChange starts at -1 and
        // flips on each jump, so Jump_10_2 and Jump_10_1 alternate.
        if (JumpCountCheck == 1)
        {
            JumpTextEff.GetComponent<Animation>().Play("Jump_1");
        }
        else if (JumpCountCheck == 2)
        {
            JumpTextEff.GetComponent<Animation>().Play("Jump_2");
        }
        else if (JumpCountCheck == 3)
        {
            JumpTextEff.GetComponent<Animation>().Play("Jump_3");
        }
        else if (JumpCountCheck == 4)
        {
            JumpTextEff.GetComponent<Animation>().Play("Jump_4");
        }
        else if (JumpCountCheck == 5)
        {
            JumpTextEff.GetComponent<Animation>().Play("Jump_5");
        }
        else if (JumpCountCheck == 6)
        {
            JumpTextEff.GetComponent<Animation>().Play("Jump_6");
        }
        else if (JumpCountCheck == 7)
        {
            JumpTextEff.GetComponent<Animation>().Play("Jump_7");
        }
        else if (JumpCountCheck == 8)
        {
            JumpTextEff.GetComponent<Animation>().Play("Jump_8");
        }
        else if (JumpCountCheck == 9)
        {
            JumpTextEff.GetComponent<Animation>().Play("Jump_9");
        }
        else if (JumpCountCheck > 9)
        {
            jumpChange *= -1;
            if (jumpChange == -1)
            {
                JumpTextEff.GetComponent<Animation>().Play("Jump_10_1");
            }
            else if (jumpChange == 1)
            {
                JumpTextEff.GetComponent<Animation>().Play("Jump_10_2");
            }
        }
    }

    public void ObjectGravity()
    {
        // Uses AddForce's default force mode, so the effect depends on the Rigidbody's mass.
        PlayObject.GetComponent<Rigidbody>().AddForce(0, -Gravity, 0);
    }

    /// <summary>
    /// Shifts the strip's texture by scrollSpeed per second. Charging makes scrollSpeed more
    /// negative, so the scroll speeds up while held.
    /// </summary>
    public void WayScroll()
    {
        Vector2 Offset = WayPlan.GetComponent<MeshRenderer>().material.mainTextureOffset;
        Offset.x += scrollSpeed * Time.deltaTime;
        WayPlan.GetComponent<MeshRenderer>().material.mainTextureOffset = Offset;
    }

    /// <summary>
    /// Called every held frame. Each increment is scaled so that a full charge lasts TouchEndTime
    /// seconds. For example, with TouchEndTime 2 and MaxSpeed 10, speed rises by 5 per second, the
    /// marker moves from x 0 to 1.5, its scale grows from 1 to 3.5, ShotLevel reaches 3, and the
    /// sound's ShotPoint falls from 1.2 to 0.8.
    /// </summary>
    public void ObjectShotSystem_Touch()
    {
        // The charging effect is moved back to its anchor only when its x has drifted.
        if (WayChargingEff.transform.position.x != WayChargingEffPoint.transform.position.x)
        {
            WayChargingEff.transform.position = WayChargingEffPoint.transform.position;
        }
        WayChargingEff.Play();
        ShotTouchOnOff = true;

        if (TouchShotTime < TouchEndTime)
        {
            TouchShotTime += Time.deltaTime;
            speed += MaxSpeed / TouchEndTime * Time.deltaTime;
            scrollSpeed -= 1 / TouchEndTime * Time.deltaTime;
            WayPointPlan.transform.localPosition = new Vector3(1.5f / TouchEndTime * TouchShotTime, WayPointPlan.transform.localPosition.y, WayPointPlan.transform.localPosition.z);
            WayPointPlan.transform.localScale = new Vector3(1 + 2.5f / TouchEndTime * TouchShotTime, 1 + 2.5f / TouchEndTime * TouchShotTime, WayPointPlan.transform.localScale.z);
            ShotLevel += 3 / TouchEndTime * Time.deltaTime;
            SoundSystemClass.ChargIngSoundEvent(1 / TouchEndTime * TouchShotTime);
            SoundSystemClass.ShotPoint = 1.2f - (0.4f / TouchEndTime * TouchShotTime);
        }
        else if (TouchShotTime >= TouchEndTime)
        {
            TouchShotTime = TouchEndTime;
            speed = MaxSpeed;
            WayPointPlan.GetComponent<Animation>().Play("Way_MaxSpeed");
            WayPlan.GetComponent<Animation>().Play("Way_MaxSpeed");
        }
    }

    /// <summary>
    /// The speed parameter here is the particle start speed, not the speed field.
    /// </summary>
    private void ShotEffSetting(float speed,float shotspeed)
    {
        ShotEff.GetComponent<ParticleSystem>().startSpeed = speed;
        ParticleSystem.VelocityOverLifetimeModule velocity = ShotEff.GetComponent<ParticleSystem>().velocityOverLifetime;
        velocity.y = shotspeed;
    }

    /// <summary>
    /// Runs two steps in a fixed order: first the launch, then resetting the charge state.
    /// </summary>
    public void ObjectShotSystem_Up()
    {
        for (int i = 0; i <= 1; i++)
        {
            if (i == 0)
            {
                // ShotLevel picks the tier. Below 1 is the first third of a full charge, 1 to 2 is
                // the second third, and 2 or more is the final third.
                if (ShotLevel < 1)
                {
                    ShotEffSetting(-2, 5);
                    WayObject.GetComponent<Animation>().Play("WayShot_Lv1");
                }
                else if (ShotLevel >= 1 && ShotLevel < 2)
                {
                    ShotEffSetting(-7, 10);
                    WayObject.GetComponent<Animation>().Play("WayShot_Lv2");
                }
                else if (ShotLevel >= 2)
                {
                    ShotEffSetting(-10, 20);
                    WayObject.GetComponent<Animation>().Play("WayShot_Lv3");
                }

                PlayObject.GetComponent<Rigidbody>().AddTorque(0, 0, TurnSpeed);
                // Sets the velocity along the launcher's local right axis in world space, scaled
                // by the charged speed.
                PlayObject.GetComponent<Rigidbody>().velocity = (WayObject.transform.TransformDirection(Vector3.right * speed));
                // With ShotOnOff set, later presses become jumps and charging is blocked.
                ShotOnOff = true;

                if (WayEventClass != null)
                {
                    WayEventClass.WayEventPlay();
                }

                ShotEff.Play();
                PlayObjectSettingClass.Boom_PlayObjectAniStop();
                SoundSystemClass.ChargIngSoundEventStop();
                SoundSystemClass.ShotSoundEvent();
            }
            else if (i == 1)
            {
                WayChargingEff.Stop();
                WayPointPlan.GetComponent<Animation>().Play("Way_Stop");
                WayPlan.GetComponent<Animation>().Play("Way_Stop");
                // scrollSpeed starts the next charge from 0 rather than its initial -0.1.
                scrollSpeed = 0;
                TouchShotTime = 0;
            }
        }
    }

    /// <summary>
    /// Swings the launcher between MaxDownAngle and MaxUpAngle at AngleMoveSpeed degrees per
    /// second, and only while nothing is being touched or charged. The direction flips on the frame
    /// after a limit is passed, so the angle can overshoot by up to one frame's step.
    /// </summary>
    public void ObjectShotAngleEvent()
    {
        if (TouchOnOff == false && ShotTouchOnOff == false)
        {
            if (UpDownMode == 1)
            {
                if (StartAngleZ <= MaxUpAngle)
                {
                    WayObject.transform.eulerAngles = new Vector3(0, 0, StartAngleZ += Time.deltaTime * AngleMoveSpeed);
                }
                else if (StartAngleZ > MaxUpAngle)
                {
                    UpDownMode = 2;
                }
            }

            else if (UpDownMode == 2)
            {
                if (StartAngleZ >= MaxDownAngle)
                {
                    WayObject.transform.eulerAngles = new Vector3(0, 0, StartAngleZ -= Time.deltaTime * AngleMoveSpeed);
                }
                else if (StartAngleZ < MaxDownAngle)
                {
                    UpDownMode = 1;
                }
            }
        }
    }

    //FaidInOut(씬 전환시 화면 연출 시스템)

    public void FaidEvent()
    {
        // FaidOnOff makes the exit fade start only once, even if several scene-changing buttons
        // are pressed.
        if (FaidOnOff == false)
        {
            FaidOnOff = true;
            FaidInOutClass.FaidCheckSetting(2);
            FaidInOutClass.FaidExitProduction();
        }
    }

    /// <summary>
    /// Runs the start sequence: fade setup, a wait, the fly-item check, an optional camera intro,
    /// the fade-in, a slightly longer wait, a first start check, and then per-frame polling. With
    /// 0.5 the waits are 0.5 and 0.6 seconds.
    /// </summary>
    IEnumerator GameStartFaidIn(float waitTime)
    {
        FaidInOutClass.FaidStartCheck();
        yield return new WaitForSeconds(waitTime);
        FlyItemSystemClass.FlyItemCheck();

        if (CameraMode > 0 || CameraUpDownMode > 0)
        {
            // The camera intro plays only the first time a stage above the recorded one is
            // reached. That stage is saved right away, so replays of it skip the intro.
            if (ModeStage > LongStageCheck)
            {
                PlayerPrefs.SetInt(LongStageCheckText, ModeStage);
                CameraMoveAniSetting("Start");
            }
        }

        FaidInOutClass.FaidStartProduction();
        yield return new WaitForSeconds(waitTime + 0.1f);
        GameStartCheckEvent();

        GameStartCheckMode = 1;
    }

    /// <summary>
    /// Builds a clip name from the mode, the type and the stage, for example NormalMode_Start_4.
    /// Modes other than 0 and 1 play nothing.
    /// </summary>
    public void CameraMoveAniSetting(string Type)
    {
        if (ModeCheck == 0)
        {
            CameraObject.GetComponent<Animation>().Play("NormalMode_" + Type + "_" + ModeStage);
        }
        else if (ModeCheck == 1)
        {
            CameraObject.GetComponent<Animation>().Play("HardMode_" + Type + "_" + ModeStage);
        }
    }

    private void BackButton()
    {
        // Handles the Android back key by opening a popup, on that platform only.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                PopUpSystemClass.PopUpOn(81, 0);
            }
        }
    }

    /// <summary>
    /// The result depends on the gap: BestStage − 1 − (ModeStage + PlusPoint). A gap of 0 or less
    /// saves 1. A gap above 5 rolls 1 to 20, giving 1 (20%), 2 (30%), 3 (25%), 4 (15%) or 5 (10%).
    /// For example, with ModeStage 3, PlusPoint 1 and BestStage 7, the gap is 2.
    /// </summary>
    public void StagePointSetting(int PlusPoint)
    {
        if (ModeStage + PlusPoint >= BestStage - 1)
        {
            PlayerPrefs.SetInt("StagePoint", 1);
        }
        else if (ModeStage + PlusPoint < BestStage - 1)
        {
            if (BestStage - 1 - (ModeStage + PlusPoint) > 5)
            {
                int RandomSetting;
                RandomSetting = UnityEngine.Random.RandomRange(1, 21);

                if (RandomSetting > 0 && RandomSetting <= 4)
                {
                    PlayerPrefs.SetInt("StagePoint", 1);
                }
                else if (RandomSetting > 4 && RandomSetting <= 10)
                {
                    PlayerPrefs.SetInt("StagePoint", 2);
                }
                else if (RandomSetting > 10 && RandomSetting <= 15)
                {
                    PlayerPrefs.SetInt("StagePoint", 3);
                }
                else if (RandomSetting > 15 && RandomSetting <= 18)
                {
                    PlayerPrefs.SetInt("StagePoint", 4);
                }
                else if (RandomSetting > 18 && RandomSetting <= 20)
                {
                    PlayerPrefs.SetInt("StagePoint", 5);
                }
            }
            else if (BestStage - 1 - (ModeStage + PlusPoint) <= 5)
            {
                int RandomSetting;
                // For gaps of 1 to 5 the roll is 1 to 10. Rolls 1–3 give 1, rolls 4–8 give the
                // smaller of 3 and the gap, and rolls 9–10 give the smaller of 4 and the gap. With
                // the gap of 2 above, a roll of 9 saves 2.
                RandomSetting = UnityEngine.Random.RandomRange(1, 11);

                if (RandomSetting > 0 && RandomSetting <= 3)
                {
                    PlayerPrefs.SetInt("StagePoint", 1);
                }
                else if (RandomSetting > 3 && RandomSetting <= 8)
                {
                    if (BestStage - 1 - (ModeStage + PlusPoint) > 2)
                    {
                        PlayerPrefs.SetInt("StagePoint", 3);
                    }
                    else if (BestStage - 1 - (ModeStage + PlusPoint) > 1)
                    {
                        PlayerPrefs.SetInt("StagePoint", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("StagePoint", 1);
                    }

                }
                else if (RandomSetting > 8)
                {
                    if (BestStage - 1 - (ModeStage + PlusPoint) > 3)
                    {
                        PlayerPrefs.SetInt("StagePoint", 4);
                    }
                    else if (BestStage - 1 - (ModeStage + PlusPoint) > 2)
                    {
                        PlayerPrefs.SetInt("StagePoint", 3);
                    }
                    else if (BestStage - 1 - (ModeStage + PlusPoint) > 1)
                    {
                        PlayerPrefs.SetInt("StagePoint", 2);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("StagePoint", 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ends the re-camera lockout started by Button_ReCamera, and sets the goal camera's mode to 1.
    /// </summary>
    IEnumerator GoalOutCheck(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        ReCameraOnOff = true;
        GoalOutSystemClass.GoalMode = 1;
    }

    /// <summary>
    /// Clears only this mode's progress keys, back to stage 1 with zeroed counters. The
    /// EndingCount, jump, ad-time and tutorial keys are left unchanged.
    /// </summary>
    public void ReSetSetting()
    {
        PlayerPrefs.SetFloat(ModeText + "ModePlayTime", 0);
        PlayerPrefs.SetInt(ModeText + "ModePipeIn", 0);
        PlayerPrefs.SetInt(ModeText + "ModeHomeIn", 0);
        PlayerPrefs.SetInt(ModeText + "ModeBoom", 0);
        PlayerPrefs.SetInt(ModeText + "ModeFly", 0);
        PlayerPrefs.SetInt(ModeText + "ModeStage", 1);
        PlayerPrefs.SetInt(ModeText + "_LongStageCheck", 0);
        PlayerPrefs.SetInt("Max" + ModeText + "ModeStage", 1);
    }

    /// <summary>
    /// The BoomCount0 flag shows the out-of-items popup once while the count stays at zero. It is
    /// cleared when items are available again, so running out later shows the popup again.
    /// </summary>
    IEnumerator BoomPopup(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        if (BoomSystemClass.BoomCount <= 0)
        {
            if (PlayerPrefs.GetInt("BoomCount0") == 0)
            {
                PlayerPrefs.SetInt("BoomCount0", 1);
                PopUpSystemClass.PopUpOn(7, 1);
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("BoomCount0") == 1)
            {
                PlayerPrefs.SetInt("BoomCount0", 0);
            }
        }
    }
}
