/*
 * Connects the game to Google Play Games through Unity's Social API. Start activates that platform
 * and asks the player to sign in, and the other methods report scores, unlock achievements or open
 * the platform's built-in screens. Leaderboard and achievement ids come from inspector arrays
 * indexed by Platform. Every callback ignores its success flag, so failures pass without notice.
 */
using UnityEngine;
using System;                     // Action을 사용하기 위해 반드시 필요주의
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class PlayServicesSystem : MonoBehaviour
{
    /// <summary>
    /// Stays null until this component's Start runs.
    /// </summary>
    public static PlayServicesSystem PlayServicesSystemClass; // 어디서든 접근하기 위한 참조

    public string[] Ranking;                                     //각 플랫폼별 리더보드id
    public string[] RankingHardMode;
    public string[] GameClear;                                   //각 플랫폼별 업적id
    public string[] GameClearNoItem;
    public string[] HardModeClear;
    public string[] HardModeClearNoItem;
    public int Platform;                                         //기존 플레이스토어인지 애플스토어인지 판단하는 변수

    void Start()
    {
        PlayServicesSystemClass = this;

        // Overrides any inspector value, so only element 0 of each id array is read, and an empty
        // array throws when it is indexed.
        Platform = 0;
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        GooglePlayGames.PlayGamesPlatform.Activate();
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                return;
            });
        }
    }

    public void RankingUpdate(float RankingPoint)
    {
        // EnddingType 0, or an unset key, reports to the normal leaderboard and 1 to the hard one,
        // while other values report nothing. The cast drops the fraction, so 1234.9 is sent as
        // 1234.
        switch (PlayerPrefs.GetInt("EnddingType"))
        {
            case 0:
                Social.ReportScore((int)RankingPoint, Ranking[Platform], (bool success) => 
                {
                    return;
                });
                break;
            case 1:
                Social.ReportScore((int)RankingPoint, RankingHardMode[Platform], (bool success) =>
                {
                    return;
                });
                break;
        }
    }

    public void AchievementsUpdate(int Set)
    {
        // Set 0 to 3 selects GameClear, GameClearNoItem, HardModeClear and HardModeClearNoItem in
        // that order, and any other value does nothing. A progress of 100 marks the achievement
        // complete.
        switch (Set)
        {
            case 0:
                Social.ReportProgress(GameClear[Platform], 100.0f,(bool success) =>
                {
                    return;
                });

                    break;

            case 1:
                Social.ReportProgress(GameClearNoItem[Platform], 100.0f,(bool success) =>
                {
                    return;
                });

                    break;

            case 2:
                Social.ReportProgress(HardModeClear[Platform], 100.0f, (bool success) =>
                {
                    return;
                });

                break;

            case 3:
                Social.ReportProgress(HardModeClearNoItem[Platform], 100.0f, (bool success) =>
                {
                    return;
                });
                break;
        }
    }

    //리더보드UI 출력
    public void RankingIn()
    {
        // When the player is not signed in, this call only starts sign-in and does not show the
        // board afterward, so the player has to trigger it again.
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
        else if(!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                return;
            });
        }
    }

    //업적UI 출력
    public void AchievementsIn()
    {
        // Same flow as RankingIn, for the achievements screen.
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                return;
            });
        }
    }
}
