/*
 * Sends Unity Analytics custom events built from progress values saved in PlayerPrefs. Other
 * scripts reach the instance through the static reference set in Start and call one check per
 * occasion: stage reached, item chosen, coin or package bought, or ending reached. Each check
 * reads one or more PlayerPrefs keys, most of them prefixed with ModeText ("Normal" or "Hard"). It
 * then walks a chain of upper bounds to pick a bucket and sends one event for the bucket that
 * matches. ModeTypeCheck must run before any mode-prefixed read: StageCheck and EnddingCheck call
 * it themselves, while the five ending helpers rely on EnddingCheck having done so.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class AnalyticsSystem : MonoBehaviour
{
    /// <summary>
    /// Stays null until this component's Start runs; if more than one instance starts, the last one
    /// to run Start is the one kept.
    /// </summary>
    public static AnalyticsSystem AnalyticsSystemClass; // 어디서든 접근하기 위한 참조

    //난이도 구분을 널기 위한 텍스트
    public string ModeText;


    void Start()
    {
        AnalyticsSystemClass = this;
    }

    /// <summary>
    /// Writes stage values 1 to 50 for each mode into PlayerPrefs and calls StageCheck after every
    /// write, so it sends one StageCheck event per value. It overwrites saved progress and leaves
    /// NormalModeStage and HardModeStage at 50. Because StageCheck calls ModeTypeCheck, the
    /// ModeText assigned in these loops only decides the key read when ModeSetting holds a value
    /// other than 0 or 1.
    /// </summary>
    public void Test()
    {

        Debug.Log("Test");

        for (int i = 1; i<= 50; i ++)
        {
            ModeText = "Normal";
            PlayerPrefs.SetInt("NormalModeStage", i);
            StageCheck();
        }


        for (int i = 1; i <= 50; i++)
        {
            ModeText = "Hard";
            PlayerPrefs.SetInt("HardModeStage", i);
            StageCheck();
        }
    }

    //스테이지 및 난이도에 따른 도달 스테이지 체크
    public void StageCheck()
    {
        // The mode comes from ModeSetting, the mode of the current run. A value other than 0 or 1
        // leaves ModeText as it was, so the key read below is whatever mode was last chosen.
        ModeTypeCheck();
        Debug.Log("StageCheck");

        // Buckets of ten by saved stage. The parameter name carries the range and the value
        // carries the exact stage: for example stage 23 fails the 10 and 20 tests and sends
        // {"21~30": 23}. A missing key reads as 0 and lands in the first bucket, while a stage
        // above 50 sends no event at all.
        if (PlayerPrefs.GetInt(ModeText + "ModeStage") <= 10)
        {

            Analytics.CustomEvent("StageCheck_"+ ModeText, new Dictionary<string, object>
            {
                {"1~10", PlayerPrefs.GetInt(ModeText + "ModeStage") }
            });
        }

        else if (PlayerPrefs.GetInt(ModeText + "ModeStage") <= 20)
        {
            Analytics.CustomEvent("StageCheck_" + ModeText, new Dictionary<string, object>
            {
                {"11~20", PlayerPrefs.GetInt(ModeText + "ModeStage") }
            });
        }

        else if (PlayerPrefs.GetInt(ModeText + "ModeStage") <= 30)
        {
            Analytics.CustomEvent("StageCheck_" + ModeText, new Dictionary<string, object>
            {
                {"21~30", PlayerPrefs.GetInt(ModeText + "ModeStage") }
            });
        }

        else if (PlayerPrefs.GetInt(ModeText + "ModeStage") <= 40)
        {
            Analytics.CustomEvent("StageCheck_" + ModeText, new Dictionary<string, object>
            {
                {"31~40", PlayerPrefs.GetInt(ModeText + "ModeStage") }
            });
        }

        else if (PlayerPrefs.GetInt(ModeText + "ModeStage") <= 50)
        {
            Analytics.CustomEvent("StageCheck_" + ModeText, new Dictionary<string, object>
            {
                {"41~50", PlayerPrefs.GetInt(ModeText + "ModeStage") }
            });
        }
    }

    //아이템 설정치에 따른 체크
    public void ItemCheck(int Set)
    {
        // Set 1 reports the saved WayId and Set 2 the saved CostumeId, each split into the ranges
        // 1~10 and 11~20. Any other Set, or an id above 20, sends nothing. An unset id reads as 0
        // and falls in the first range.
        Debug.Log("ItemCheck");

        //길
        if (Set == 1)
        {
		


            if (PlayerPrefs.GetInt("WayId") <= 10)
            {
                Analytics.CustomEvent("ItemCheck_Way" , new Dictionary<string, object>
            {
                {"Way_1~10" , PlayerPrefs.GetInt("WayId") }
            });
            }

            else if (PlayerPrefs.GetInt("WayId") <= 20)
            {
                Analytics.CustomEvent("ItemCheck_Way", new Dictionary<string, object>
            {
                {"Way_11~20" , PlayerPrefs.GetInt("WayId") }
            });
            }
        }

        //코스튬
        else if (Set == 2)
        {

            if (PlayerPrefs.GetInt("CostumeId") <= 10)
            {
                Analytics.CustomEvent("ItemCheck_Costume", new Dictionary<string, object>
            {
                {"Costume_1~10" , PlayerPrefs.GetInt("CostumeId") }
            });
            }
            else if (PlayerPrefs.GetInt("CostumeId") <= 20)
            {
                Analytics.CustomEvent("ItemCheck_Costume", new Dictionary<string, object>
            {
                {"Costume_11~20" , PlayerPrefs.GetInt("CostumeId") }
                });
            }
        }
    }

    //코인구매 체크
    public void CoinBuyCheck(int Set)
    {
        Debug.Log("CoinBuyCheck");

        // Reads the count saved under "CoinBuy_" followed by Set, so Set 3 reads CoinBuy_3. The
        // event carries a single CoinBuy parameter, which is 0 when that key was never written.
        Analytics.CustomEvent("CoinBuyCheck", new Dictionary<string, object>
        {
            {"CoinBuy" , PlayerPrefs.GetInt("CoinBuy_"+Set) }
        });
    }

    //패키지구매 체크
    public void PackageCheck(int Set)
    {
        Debug.Log("PackageCheck");

        // Set is the package index 0 to 2, saved by the shop as Package_1 to Package_3. A key that
        // was never written reports 0.
        Analytics.CustomEvent("PackageCheck", new Dictionary<string, object>
        {
            {"Package" , PlayerPrefs.GetInt("Package_"+(Set + 1)) }
        });
    }

    //엔딩도달체크
    public void EnddingCheck()
    {
        // Must come first: the ending event's parameter name and the keys and event names in all
        // five helpers below come from ModeText, and none of the helpers refreshes it.
        ModeTypeCheck();

        // The parameter name is the mode itself with a fixed value of 1, so this event counts
        // endings per mode.
        Analytics.CustomEvent("EnddingCheck", new Dictionary<string, object>
        {
            {ModeText , 1 }
        });

        // Each helper sends its own event named "EnddingCheck_" plus the mode, after the summary
        // event above.
        PlayTime();
        PipeIn();
        HomeIn();
        BoomItem();
        FlyItem();
    }

    /// <summary>
    /// Reports the saved play time for the current mode as a bucket code. Each code equals the
    /// bucket's upper bound divided by 3600 (10800 gives 3, 36000 gives 10). The lowest bucket, up
    /// to 1800, reports 0, and anything above 108000 reports 40. For example 5000 fails the 1800
    /// and 3600 tests and reports 3. Uses ModeText as it stands, so it must follow ModeTypeCheck
    /// when called on its own.
    /// </summary>
    public void PlayTime()
    {
        if(PlayerPrefs.GetFloat(ModeText + "ModePlayTime") <= 1800f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 0}
            });
            
        }
        else if (PlayerPrefs.GetFloat(ModeText + "ModePlayTime") <= 3600f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 1}
            });

        }
        else if (PlayerPrefs.GetFloat(ModeText + "ModePlayTime") <= 10800f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 3}
            });

        }
        else if (PlayerPrefs.GetFloat(ModeText + "ModePlayTime") <= 18000f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 5}
            });

        }
        else if (PlayerPrefs.GetFloat(ModeText + "ModePlayTime") <= 28800f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 8}
            });
        }
        else if (PlayerPrefs.GetFloat(ModeText + "ModePlayTime") <= 36000f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 10}
            });

        }
        else if (PlayerPrefs.GetFloat(ModeText + "ModePlayTime") <= 54000f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 15}
            });

        }
        else if (PlayerPrefs.GetFloat(ModeText + "ModePlayTime") <= 72000f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 20}
            });
        }
        else if (PlayerPrefs.GetFloat(ModeText + "ModePlayTime") <= 108000f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 30}
            });
        }

        else if (PlayerPrefs.GetFloat(ModeText + "ModePlayTime") > 108000f)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PlayTime" , 40}
            });


        }
    }

    /// <summary>
    /// Reports the pipe-in count for the current mode as the upper bound of its bucket: 10, 50,
    /// 100, then steps of 50 up to 400. For example 120 reports 150, and anything above 400 reports
    /// 500. An unset key reads as 0 and reports 10.
    /// </summary>
    public void PipeIn()
    {
        if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") <= 10)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 10 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") <= 50)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 50 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") <= 100)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 100 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") <= 150)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 150 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") <= 200)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 200 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") <= 250)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 250 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") <= 300)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 300 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") <= 350)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 350 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") <= 400)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 400 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModePipeIn") > 400)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_PipeIn" , 500 }
            });
        }
    }

    /// <summary>
    /// Same bucketing for the home-in count, with bounds 5, 10, 15, 20, 30, 40, 50, 100 and 200. A
    /// count of 35 reports 40, and anything above 200 reports 300.
    /// </summary>
    public void HomeIn()
    {
        if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") <= 5)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 5 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") <= 10)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 10 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") <= 15)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 15 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") <= 20)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 20 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") <= 30)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 30 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") <= 40)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 40 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") <= 50)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 50 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") <= 100)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 100 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") <= 200)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 200 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeHomeIn") > 200)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_HomeIn" , 300 }
            });
        }
    }

    /// <summary>
    /// Same bucketing for the boom count, with bounds 5, 10, 30, 40, 60, 100, 150, 200 and 300. A
    /// count of 45 reports 60, and anything above 300 reports 400.
    /// </summary>
    public void BoomItem()
    {
        if (PlayerPrefs.GetInt(ModeText + "ModeBoom") <= 5)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 5 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeBoom") <= 10)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 10 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeBoom") <= 30)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 30 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeBoom") <= 40)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 40 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeBoom") <= 60)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 60 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeBoom") <= 100)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 100 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeBoom") <= 150)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 150 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeBoom") <= 200)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 200 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeBoom") <= 300)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 300 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeBoom") > 300)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeBoom" , 400 }
            });
        }
    }

    /// <summary>
    /// Same bucketing for the fly count, with bounds 5, 10, 30, 50, 80, 100, 200 and 300. A count
    /// of 90 reports 100, and anything above 300 reports 400.
    /// </summary>
    public void FlyItem()
    {
        if (PlayerPrefs.GetInt(ModeText + "ModeFly") <= 5)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeFly" , 5 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeFly") <= 10)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeFly" , 10 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeFly") <= 30)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeFly" , 30 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeFly") <= 50)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeFly" , 50 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeFly") <= 80)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeFly" , 80 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeFly") <= 100)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeFly" , 100 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeFly") <= 200)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeFly" , 200 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeFly") <= 300)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeFly" , 300 }
            });
        }
        else if (PlayerPrefs.GetInt(ModeText + "ModeFly") > 300)
        {
            Analytics.CustomEvent("EnddingCheck_" + ModeText, new Dictionary<string, object>
            {
                {"Endding_ModeFly" , 400 }
            });
        }
    }

    /// <summary>
    /// Maps ModeSetting to the key prefix used by every mode-specific read: 0, or an unset key,
    /// gives Normal, and 1 gives Hard.
    /// </summary>
    public void ModeTypeCheck()
    {
        switch (PlayerPrefs.GetInt("ModeSetting"))
        {
            case 0:
                ModeText = "Normal";
                break;
            case 1:
                ModeText = "Hard";
                break;

        }
    }

    /// <summary>
    /// Freezes game time while the app is in the background. On resume it always sets the scale to
    /// 1, so any other scale in use before the pause is not restored.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause == true)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }
}
