using UnityEngine;

public class PauseSetting : MonoBehaviour {
    public GameManager manager;

    /// <summary>
    /// Unity calls this with pause true when the app is paused and false when it resumes; the flag
    /// is ignored, so both events save.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        GameManager.Instance.SaveEvent(1);
    } // 앱이 일시정지되거나 다시 시작될 때 플레이 저장

}
