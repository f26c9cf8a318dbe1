using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObjectCreat : MonoBehaviour
{
    public GameObject[] PlayObject;
    public int[] CreatSetting;
    public GameObject[] StartObject;
    //CreatSetting[]에 오브젝트 번호를 저장 그리고 CreatObject 에서 그 번호의 오브젝트를 생성

    private void Start()
    {
        StartCoroutine(CreatObject(1.3f));
    } //플레이 시작하면 1.3초 뒤에 코루틴 함수인 CreatObject를 한 번 호출, 오브젝트 생성(여기서는 CreatObject(float waitTime) 의 waitTime이 1.3f)

    /// <summary>
    /// Runs once from Start, and spawns exactly three objects after waitTime seconds.
    /// </summary>
    IEnumerator CreatObject(float waitTime)
    {
        yield return new WaitForSeconds(waitTime); //waitTime이 1.3

        // The int overload excludes the upper bound, so the result is 0 to 6.
        int RandomSetting = Random.RandomRange(0, 7);

        // Each case picks three consecutive indexes starting at RandomSetting, so PlayObject must
        // hold at least nine entries (up to index 8).
        switch (RandomSetting)
        {
            case 0:
                // CreatSetting must have at least three slots, or these writes throw.
                CreatSetting[0] = 0;
                CreatSetting[1] = 1;
                CreatSetting[2] = 2;
                // 플레이오브젝트 배열의 0번 1번 2번을 나오게 하고 그 번호는 CreatSetting 배열의 0번 1번 2번에 저장이 됩니다.
                break;

            case 1:
                CreatSetting[0] = 1;
                CreatSetting[1] = 2;
                CreatSetting[2] = 3;
                break;

            case 2:
                CreatSetting[0] = 2;
                CreatSetting[1] = 3;
                CreatSetting[2] = 4;
                break;

            case 3:
                CreatSetting[0] = 3;
                CreatSetting[1] = 4;
                CreatSetting[2] = 5;
                break;

            case 4:
                CreatSetting[0] = 4;
                CreatSetting[1] = 5;
                CreatSetting[2] = 6;
                break;
            case 5:
                CreatSetting[0] = 5;
                CreatSetting[1] = 6;
                CreatSetting[2] = 7;
                break;

            case 6:
                CreatSetting[0] = 6;
                CreatSetting[1] = 7;
                CreatSetting[2] = 8;
                break;

            case 7:
                CreatSetting[0] = 7;
                CreatSetting[1] = 8;
                CreatSetting[2] = 9;
                break;
        }
        // StartObject must have at least three entries; spawn point i takes the i-th chosen
        // object.
        for(int i=0;i<=2;i++)
        { //나타나는 순서를 보고 오브젝트 정렬 순서 정할 수 있음
            GameObject obj = Instantiate(PlayObject[CreatSetting[i]], StartObject[i].transform.position, StartObject[i].transform.rotation); //게임오브젝트 obj를 스테이지 생성 pos(A,B,C) 포지션으로 생성
            // Spawned objects are named "0", "1" and "2" by spawn slot, not by PlayObject index.
            obj.name = i.ToString();

        } //오브젝트 생성
    }
}
