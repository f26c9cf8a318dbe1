/*
 * Chooses and plays the pig dog character's dialogue event at the start of a level. Event numbers
 * are kept in the PigDogEvent PlayerPrefs key. StageCheck and the Back, Boom, Fly and Ad methods
 * only write that key. Start reads it (TutorialCheck can override it), takes the matching row of
 * the CSV asset and keeps its columns. PigDogStart then runs EventStart, which positions the
 * character, plays a random pose and start animation, stores a random BgmSetting, clears the key
 * if it is unchanged and hands off to StartTextEvent. StartTextEvent pages through '#'-separated
 * text from TextManager's string list and sets TalkExit after the last page.
 */
using UnityEngine;
using System.Collections;

public class PigDogSystem : MonoBehaviour {
    /// <summary>
    /// Must be assigned before Start, because TutorialCheck and StageCheck read its ModeStage,
    /// ModeCheck, ModeText and TutorialCheck values at once.
    /// </summary>
    public GameManager manager;
    /// <summary>
    /// Each row of this asset is one event: event number N uses the row at index N-1. Only its
    /// first column is used here, as an index into TextManager's string list.
    /// </summary>
    public TextAsset PigDogCsv;
    public string[] PigDogCsvlist;
    /// <summary>
    /// Comma-separated columns of the current event's row. EventDate[0] must parse as an int, or
    /// int.Parse in EventList throws.
    /// </summary>
    public string[] EventDate;

    public TextManager TextManagerClass;
    /// <summary>
    /// Pages of the current message, made by splitting one TextManager string on '#'. It always
    /// holds at least one entry, because string.Split never returns an empty array.
    /// </summary>
    public string[] stringlist;

    public GameObject PigDogMain;
    public GameObject PigDog;
    public GameObject PigDogText;
    /// <summary>
    /// EventStart switches on every entry that has a Renderer. PigDogAni also sets a material on
    /// entries 2 and 3, so the array needs at least four elements.
    /// </summary>
    public GameObject[] PigDogImage;
    public GameObject PigDogObject;
    public GameObject PigDogTextBox;

    public Material PigDogEye_Number;
    public Material PigDogEye_Sad;
    public Material PigDogEye_Peace;
    public Material PigDogEye_Surprise;


    //StartPoint
    public float PigDogPoint_X = -5.53f;
    /// <summary>
    /// Together with PigDogPoint_X and PigDogScale, this is applied by StartPoint each time an
    /// event begins.
    /// </summary>
    public float PigDogPoint_Y = 3.53f;
    public float PigDogScale = 0.85f;

    //CSV
    public int EventNumber;
    /// <summary>
    /// Index of the page StartTextEvent is showing. It goes back to 0 after the last page, so the
    /// next run starts from the first page.
    /// </summary>
    private int TextCount;
    /// <summary>
    /// Set to true once the last page is on screen; nothing in this class sets it back to false.
    /// </summary>
    public bool TalkExit;

    public int PipeCheck;

    /// <summary>
    /// Order matters here. The stored event is read first, then TutorialCheck may replace
    /// EventNumber directly. StageCheck only writes PlayerPrefs, so a milestone it stores is not
    /// played in this Start but on a later one.
    /// </summary>
    void Start()
    {
        // Zero, which PlayerPrefs.GetInt returns for a missing key, means no event is pending.
        EventNumber = PlayerPrefs.GetInt("PigDogEvent");
        TutorialCheck();
        StageCheck();

        // The CSV is parsed only when there is an event to show; otherwise EventDate keeps
        // whatever it already held.
        if(EventNumber > 0)
        {
            string AllTextEvent = PigDogCsv.text;
            // Splits on the newline character. With EventNumber 66 the row at index 65 is taken,
            // so the asset needs at least EventNumber rows.
            PigDogCsvlist = AllTextEvent.Split("\n"[0]);
            EventDate = PigDogCsvlist[EventNumber - 1].Split(',');
        }
        // Runs whether or not an event is pending.
        TextColor();
    }

    /// <summary>
    /// Advances a four-step tutorial chain. Each branch needs manager.TutorialCheck to equal the
    /// previous stage's number and writes its own stage number to the TutorialCheck key. Unlike
    /// StageCheck, it sets EventNumber as well as the saved key, so the tutorial event plays in
    /// this same load.
    /// </summary>
    public void TutorialCheck()
    {
        if (manager.ModeStage == 1 && manager.TutorialCheck == 0)
        {
            PlayerPrefs.SetInt("TutorialCheck", 1);
            manager.TutorialSystemClass.TutorialStart();
            // Example: stage 1 with manager.TutorialCheck 0 stores and plays event 66, replacing
            // whatever Start read from PlayerPrefs.
            PlayerPrefs.SetInt("PigDogEvent", 66);
            EventNumber = 66;
        }
        else if (manager.ModeStage == 2 & manager.TutorialCheck == 1)
        {
            PlayerPrefs.SetInt("TutorialCheck", 2);
            manager.TutorialSystemClass.TutorialJump();
            PlayerPrefs.SetInt("PigDogEvent", 67);
            EventNumber = 67;
        }
        else if (manager.ModeStage == 3 & manager.TutorialCheck == 2)
        {
            PlayerPrefs.SetInt("TutorialCheck", 3);
            PlayerPrefs.SetInt("PigDogEvent", 68);
            EventNumber = 68;
        }
        else if (manager.ModeStage == 4 & manager.TutorialCheck == 3)
        {
            PlayerPrefs.SetInt("TutorialCheck", 4);
            manager.TutorialSystemClass.TutorialBoom();
            PlayerPrefs.SetInt("PigDogEvent", 69);
            EventNumber = 69;
        }

        // Checked after the stage tutorials, so when both match, event 70 wins. It fires only in
        // normal mode, when TutorialFly is 0, NormalModePipeIn is at least 1, the stage is not
        // manager.BestStage, and NormalModePipeIn differs from the value last recorded in
        // FlyItemPipeCheck.
        if(manager.ModeCheck == 0 && PlayerPrefs.GetInt("TutorialFly") == 0 
           && PlayerPrefs.GetInt("NormalModePipeIn") >= 1 && manager.ModeStage != manager.BestStage 
           && PlayerPrefs.GetInt("FlyItemPipeCheck") != PlayerPrefs.GetInt("NormalModePipeIn"))
        {
            // Recording the current pipe count keeps this branch from firing again until
            // NormalModePipeIn changes.
            PlayerPrefs.SetInt("FlyItemPipeCheck", PlayerPrefs.GetInt("NormalModePipeIn"));
            manager.TutorialSystemClass.TutorialFly();
            PlayerPrefs.SetInt("PigDogEvent", 70);
            EventNumber = 70;
        }
    }

    /// <summary>
    /// Stores milestone events at stages 11, 21, 31, 41 and 49, tracked per mode by a counter whose
    /// key is prefixed with ModeText. Each milestone needs the counter value left by the one
    /// before, so each fires once and only in order. If stage 21 is never reached with the counter
    /// at 1, the later milestones never fire.
    /// </summary>
    public void StageCheck()
    {
        //노아멀 모드 스테이지 체크
        if (manager.ModeCheck == 0)
        {
            // Normal mode maps milestones one to five onto events 157 to 161.
            if (manager.ModeStage == 11 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 0)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 1);
                PlayerPrefs.SetInt("PigDogEvent", 157);
            }
            else if (manager.ModeStage == 21 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 1)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 2);
                PlayerPrefs.SetInt("PigDogEvent", 158);
            }
            else if (manager.ModeStage == 31 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 2)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 3);
                PlayerPrefs.SetInt("PigDogEvent", 159);
            }
            else if (manager.ModeStage == 41 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 3)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 4);
                PlayerPrefs.SetInt("PigDogEvent", 160);
            }
            else if (manager.ModeStage == 49 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 4)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 5);
                PlayerPrefs.SetInt("PigDogEvent", 161);
            }
        }
        //하드 모드 스테이지 체크
        else if (manager.ModeCheck == 1)
        {
            // Hard mode uses events 235 to 239 for the same milestones.
            if (manager.ModeStage == 11 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 0)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 1);
                PlayerPrefs.SetInt("PigDogEvent", 235);
            }
            else if (manager.ModeStage == 21 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 1)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 2);
                PlayerPrefs.SetInt("PigDogEvent", 236);
            }
            else if (manager.ModeStage == 31 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 2)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 3);
                PlayerPrefs.SetInt("PigDogEvent", 237);
            }
            else if (manager.ModeStage == 41 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 3)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 4);
                PlayerPrefs.SetInt("PigDogEvent", 238);
            }
            else if (manager.ModeStage == 49 && PlayerPrefs.GetInt(manager.ModeText + "_PigDogStageCheck") == 4)
            {
                PlayerPrefs.SetInt(manager.ModeText + "_PigDogStageCheck", 5);
                PlayerPrefs.SetInt("PigDogEvent", 239);
            }
        }
    }

    //Back
    public void PigDogEvent_Back(int Point)
    {
        // Stores an event for a setback of Point stages; a ModeCheck other than 0 or 1 stores
        // nothing. Random.RandomRange with int arguments excludes its upper bound, so (2, 14)
        // yields 2 to 13.
        if (manager.ModeCheck == 0)
        {

            //1스테이지 아래로 떨어질경우 초기 화 
            if (manager.ModeStage - Point <= 1)
            {
                // The first drop to stage 1 or lower in a mode gets a fixed event, once per
                // ModeText. Example: ModeStage 3 with Point 2 gives 1 and lands here. ModeStage 5
                // with Point 2 gives 3 and goes to the alternating branches.
                if (PlayerPrefs.GetInt(manager.ModeText + "_First_1Stage") == 0)
                {
                    PlayerPrefs.SetInt(manager.ModeText + "_First_1Stage", 1);
                    PlayerPrefs.SetInt("PigDogEvent", 1);
                }
                else
                {
                    int CountEvent = Random.RandomRange(2, 14);
                    PlayerPrefs.SetInt("PigDogEvent", CountEvent);
                }
            }
            else if (PlayerPrefs.GetInt("PigDogEventTextCheck") == 0)
            {
                // PigDogEventTextCheck alternates between 0 and 1 on each setback that stays above
                // stage 1, so it switches between a size-based event and one from 137 to 156. The
                // key has no mode prefix, so both modes share the alternation. Any other stored
                // value matches neither branch and stores nothing.
                PlayerPrefs.SetInt("PigDogEventTextCheck", 1);
                // Setbacks of up to 2 stages pick 14 to 33; larger ones pick 34 to 53.
                if (Point <= 2)
                {
                    int CountEvent = Random.RandomRange(14, 34);
                    PlayerPrefs.SetInt("PigDogEvent", CountEvent);
                }
                else if (Point > 2)
                {
                    int CountEvent = Random.RandomRange(34, 54);
                    PlayerPrefs.SetInt("PigDogEvent", CountEvent);
                }
            }
            else if (PlayerPrefs.GetInt("PigDogEventTextCheck") == 1)
            {
                PlayerPrefs.SetInt("PigDogEventTextCheck", 0);
                int CountEvent = Random.RandomRange(137, 157);
                PlayerPrefs.SetInt("PigDogEvent", CountEvent);
            }
        }
        else if (manager.ModeCheck == 1)
        {
            //1스테이지 아래로 떨어질경우 초기 화 
            if (manager.ModeStage - Point <= 1)
            {
                // Hard mode mirrors the normal branch with its own numbers: 162 the first time,
                // then 163 to 174.
                if (PlayerPrefs.GetInt(manager.ModeText + "_First_1Stage") == 0)
                {
                    PlayerPrefs.SetInt(manager.ModeText + "_First_1Stage", 1);
                    PlayerPrefs.SetInt("PigDogEvent", 162);
                }
                else
                {
                    int CountEvent = Random.RandomRange(163, 175);
                    PlayerPrefs.SetInt("PigDogEvent", CountEvent);
                }
            }
            else if (PlayerPrefs.GetInt("PigDogEventTextCheck") == 0)
            {
                PlayerPrefs.SetInt("PigDogEventTextCheck", 1);
                // Hard mode's threshold is 5 stages: up to 5 picks 175 to 194, more picks 195 to
                // 214.
                if (Point <= 5)
                {
                    int CountEvent = Random.RandomRange(175, 195);
                    PlayerPrefs.SetInt("PigDogEvent", CountEvent);
                }
                else if (Point > 5)
                {
                    int CountEvent = Random.RandomRange(195, 215);
                    PlayerPrefs.SetInt("PigDogEvent", CountEvent);
                }
            }
            else if (PlayerPrefs.GetInt("PigDogEventTextCheck") == 1)
            {
                PlayerPrefs.SetInt("PigDogEventTextCheck", 0);
                // Yields 215 to 234.
                int CountEvent = Random.RandomRange(215, 235);
                PlayerPrefs.SetInt("PigDogEvent", CountEvent);
            }
        }
    }

    //Boom
    public void PigDogEvent_Boom()
    {
        // The first boom stores event 54 once, and later ones pick 55 to 59. The First_Boom key is
        // shared by all modes.
        if (PlayerPrefs.GetInt("First_Boom") == 0)
        {
            PlayerPrefs.SetInt("PigDogEvent", 54);
            PlayerPrefs.SetInt("First_Boom", 1);
        }
        else
        {
            int CountEvent = Random.RandomRange(55, 60);
            PlayerPrefs.SetInt("PigDogEvent", CountEvent);
        }
    }

    //Fly
    public void PigDogEvent_Fly()
    {
        // The first fly stores 60, and later ones pick 62 to 65.
        if(PlayerPrefs.GetInt("First_Fly") == 0)
        {
            PlayerPrefs.SetInt("PigDogEvent", 60);
            PlayerPrefs.SetInt("First_Fly", 1);
        }
        else
        {
            int CountEvent = Random.RandomRange(62, 66);
            PlayerPrefs.SetInt("PigDogEvent", CountEvent);
        }
    }

    //Ad
    public void PigDogAdEvent()
    {
        // The first ad stores 240, and later ones pick 241 to 260.
        if(PlayerPrefs.GetInt("First_Ad") == 0)
        {
            PlayerPrefs.SetInt("PigDogEvent", 240);
            PlayerPrefs.SetInt("First_Ad", 1);
        }
        else
        {
            int CountEvent = Random.RandomRange(241, 261);
            PlayerPrefs.SetInt("PigDogEvent", CountEvent);
        }
    }

    public void PigDogStart()
    {
        // Must run after Start, because EventStart reads the EventDate row parsed there. Nothing
        // plays without a TextManager instance or a pending event, or when the PigDogOption key is
        // non-zero.
        if(TextManager.TextManagerClass)
        {
            if(EventNumber > 0 && PlayerPrefs.GetInt("PigDogOption") == 0)
            {
                StartCoroutine(EventStart(0.5f));
            }
        }
    }

    public void TextColor()
    {
        // Yields 0 to 3, one value per TextSetting clip, so the switch covers every result.
        int CountNumber = Random.RandomRange(0, 4);
        switch(CountNumber)
        {
            case 0:
                PigDogText.GetComponent<Animation>().Play("TextSetting0");
                break;
            case 1:
                PigDogText.GetComponent<Animation>().Play("TextSetting1");
                break;
            case 2:
                PigDogText.GetComponent<Animation>().Play("TextSetting2");
                break;
            case 3:
                PigDogText.GetComponent<Animation>().Play("TextSetting3");
                break;
        }
    }

    /// <summary>
    /// Runs one event in order: load text, pose and BgmSetting, wait waitTime, show the renderers,
    /// play the start animation and sound, then wait one second before the text. With waitTime 0.5
    /// the first page appears 1.5 s after PigDogStart.
    /// </summary>
    IEnumerator EventStart(float waitTime)
    {
        // Cached here because TextEvent reads the string list through this field.
        TextManagerClass = TextManager.TextManagerClass;
        // EventList writes BgmSetting before BgmCheckSetting is called below.
        EventList();
        yield return new WaitForSeconds(waitTime);

        for (int i = 0; i <= PigDogImage.Length - 1; i++)
        {
            // Entries without a Renderer are skipped.
            if(PigDogImage[i].GetComponent<Renderer>() != null)
            {
                PigDogImage[i].GetComponent<Renderer>().enabled = true;
            }
        }

        //코스튬 이벤트 체크
        if(manager.CostumeEventClass)
        {
            manager.CostumeEventClass.CostumeEventPlay();
        }

        PigDog_EventStart();
        manager.BgmSystemClass.BgmCheckSetting();
        yield return new WaitForSeconds(1.0f);
        // The saved event is cleared only after playback has started. If the level ends earlier,
        // the same event plays again next time. A milestone stored since then is kept for the next
        // level.
        if (PlayerPrefs.GetInt("PigDogEvent") == EventNumber)
        {
            PlayerPrefs.SetInt("PigDogEvent", 0);
        }
        // The value passed is how long each page stays on screen.
        StartCoroutine(StartTextEvent(1.2f));
    }

    public void PigDog_EventStart()
    {
        // Yields 1 to 3; each animation is paired with sound index 0 to 2 in the same order.
        int CountNumber = Random.RandomRange(1, 4);
        switch (CountNumber)
        {
            case 1:
                PigDogObject.GetComponent<Animation>().Play("PigDog_EventStart1");
                manager.SoundSystemClass.PigDogSoundEvent(0);
                break;
            case 2:
                PigDogObject.GetComponent<Animation>().Play("PigDog_EventStart2");
                manager.SoundSystemClass.PigDogSoundEvent(1);
                break;
            case 3:
                PigDogObject.GetComponent<Animation>().Play("PigDog_EventStart3");
                manager.SoundSystemClass.PigDogSoundEvent(2);
                break;
        }
    }

    /// <summary>
    /// Places the character at the configured point with z 0 and scales x and y evenly, keeping the
    /// z scale at 1. EventList calls it at the start of every event.
    /// </summary>
    public void StartPoint()
    {
        PigDogMain.transform.position = new Vector3(PigDogPoint_X, PigDogPoint_Y, 0.0f);
        PigDogMain.transform.localScale = new Vector3(PigDogScale, PigDogScale, 1.0f);
    }

    void TextEvent(int Point)
    {
        // Example: the string "A#B#C" gives three pages, and a string with no '#' gives one page.
        stringlist = TextManagerClass.stringlist[Point].Split('#');
    }

    /// <summary>
    /// Shows each page but the last for waitTime, closes the box and pauses 0.1 s. The last page
    /// stays open: TextCount returns to 0 and TalkExit is set before the final wait. Example: three
    /// pages at 1.2 s show pages 0 and 1 for 1.3 s each, and TalkExit turns true 2.6 s after the
    /// call.
    /// </summary>
    IEnumerator StartTextEvent(float waitTime)
    {
        bool onoff = true;
        while (onoff)
        {
            // TextCount starts where the previous run left it, which is 0 after a run that
            // finished.
            if (TextCount < (stringlist.Length - 1))
            {
                manager.SoundSystemClass.PigDogVoiceEvent();
                PigDogTextBox.GetComponent<Animation>().Play("TextEventOn");
                PigDogText.GetComponent<TextMesh>().text = stringlist[TextCount];

                yield return new WaitForSeconds(waitTime);
                PigDogTextBox.GetComponent<Animation>().Play("TextEventOff");

                TextCount = TextCount + 1;

                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                manager.SoundSystemClass.PigDogVoiceEvent();
                PigDogTextBox.GetComponent<Animation>().Play("TextEventOn");
                PigDogText.GetComponent<TextMesh>().text = stringlist[TextCount];

                TextCount = 0;
                onoff = false;
                TalkExit = true;
                yield return new WaitForSeconds(waitTime);
            }
        }
    }

    void EventList()
    {
        StartPoint();
        // Upper bounds are excluded. The pose is 1 to 26, matching PigDogAni's cases, and the
        // track is 1 to 7, so BgmSetting is always written from here.
        int CountAni = Random.RandomRange(1, 27);
        int CountBgm = Random.RandomRange(1, 8);

        // The first column of the event's row gives the index into TextManager's string list.
        EventPigDog(int.Parse(EventDate[0]), CountAni, CountBgm);
    }

    /// <summary>
    /// Loads the pages for text index Text and plays pose Ani. A Bgm of 0 or less leaves the stored
    /// BgmSetting as it is. TextManagerClass must already be set, as EventStart does before calling
    /// EventList.
    /// </summary>
    public void EventPigDog(int Text, int Ani, int Bgm)
    {
        TextEvent(Text);
        PigDogAni(Ani);
        if(Bgm > 0)
        {
            PlayerPrefs.SetInt("BgmSetting", Bgm);
        }
    }

    public void PigDogAni(int Point)
    {
        // Plays the numbered pose clip, and every case puts PigDogEye_Peace on image entries 2 and
        // 3. Values outside 1 to 26 change nothing.
        switch (Point)
        {
            case 1:
                PigDog.GetComponent<Animation>().Play("1_Number1");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 2:
                PigDog.GetComponent<Animation>().Play("2_Sad1");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 3:
                PigDog.GetComponent<Animation>().Play("3_Peace1");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 4:
                PigDog.GetComponent<Animation>().Play("4_Surprise1");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 5:
                PigDog.GetComponent<Animation>().Play("5_Number2");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 6:
                PigDog.GetComponent<Animation>().Play("6_Number3");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 7:
                PigDog.GetComponent<Animation>().Play("7_Sad2");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 8:
                PigDog.GetComponent<Animation>().Play("8_Peace2");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 9:
                PigDog.GetComponent<Animation>().Play("9_Surprise2");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 10:
                PigDog.GetComponent<Animation>().Play("10_Sleep1");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 11:
                PigDog.GetComponent<Animation>().Play("11_Number4");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 12:
                PigDog.GetComponent<Animation>().Play("12_Peace3");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 13:
                PigDog.GetComponent<Animation>().Play("13_Number5");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 14:
                PigDog.GetComponent<Animation>().Play("14_Peace4");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 15:
                PigDog.GetComponent<Animation>().Play("15_Number6");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 16:
                PigDog.GetComponent<Animation>().Play("16_Peace5");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 17:
                PigDog.GetComponent<Animation>().Play("17_Surprise3");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 18:
                PigDog.GetComponent<Animation>().Play("18_Number7");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 19:
                PigDog.GetComponent<Animation>().Play("19_Sad3");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 20:
                PigDog.GetComponent<Animation>().Play("20_Peace6");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 21:
                PigDog.GetComponent<Animation>().Play("21_Number8");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 22:
                PigDog.GetComponent<Animation>().Play("22_Surprise4");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 23:
                PigDog.GetComponent<Animation>().Play("23_Peace7");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 24:
                PigDog.GetComponent<Animation>().Play("24_Sleep2");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 25:
                PigDog.GetComponent<Animation>().Play("25_Surprise5");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
            case 26:
                PigDog.GetComponent<Animation>().Play("26_Number9");
                PigDogImage[2].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                PigDogImage[3].GetComponent<MeshRenderer>().material = PigDogEye_Peace;
                break;
        }
    }
}
