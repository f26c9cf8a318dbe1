using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopUpSystem : MonoBehaviour
{
    public GameManager manager;
    public TextManager TextManagerClass;
    public GameObject PopUpText;
    public GameObject ItemIcon;
    public Material[] ItemMaterial;
    //TextManager에서 표시할 문자를, ItemMaterial에서 표시할 아이콘을 지정할 수 있음

    // Use this for initialization
    void Start()
    {
        manager = GameManager.Instance;
        TextManagerClass = TextManager.TextManagerClass;
    } //초기화 => GameManager와 TextManager를 저장한다.

    public void PopUpOn(int Point, int Type)
    {
        // This checks the static instance, not the field cached in Start.
        if (TextManager.TextManagerClass)
        { // TextManager 가 존재하는 경우
            // Point indexes stringlist directly, and each '#' in the text becomes a line break.
            PopUpText.GetComponent<TextMesh>().text = TextManagerClass.stringlist[Point].Replace("#", "\n"); //#을 "\n"으로 바꿔준다고 함, 줄 바꿈을 한다고 함
            // For any Type other than 0 to 2, only the text changes: no animation plays and the
            // icon keeps its last state.
            switch (Type)
            {
                case 0: //There are Only Text
                    ItemIcon.GetComponent<Renderer>().enabled = false; //0번 애니메이션 재생(PopUp_0), disable 하였으므로 보이지 않음
                    GetComponent<Animation>().Play("PopUp_0");
                    break;

                case 1: //Coin Icon and Text
                    ItemIcon.GetComponent<Renderer>().enabled = true; //1번 애니메이션 재생(PopUp_1), able, 보이는 상태
                    ItemIcon.GetComponent<Renderer>().material = ItemMaterial[0];
                    GetComponent<Animation>().Play("PopUp_1");
                    PlayerPrefs.SetInt("PopUpCheck", 1);
                    break;

                case 2: //Heart Icon and Text
                    ItemIcon.GetComponent<Renderer>().enabled = true; //1번 애니메이션 재생(PopUp_1), able, 보이는 상태
                    ItemIcon.GetComponent<Renderer>().material = ItemMaterial[1];
                    GetComponent<Animation>().Play("PopUp_1");
                    PlayerPrefs.SetInt("PopUpCheck", 2);
                    break;
            }
            // Runs for every Type. An earlier popup's timer can clear PopUpCheck while a newer
            // popup is still showing.
            StartCoroutine(PopUpCut(2f));
        }
    } //애니메이션 보여주는 함수 넣으면 됨, PopUp_0, PopUp_1

    IEnumerator PopUpCut(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // Clears the 1 or 2 set for an icon popup, two seconds after it opened.
        PlayerPrefs.SetInt("PopUpCheck", 0);
    } //팝업 체크
}
