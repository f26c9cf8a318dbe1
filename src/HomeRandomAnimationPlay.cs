/*
 * One clip is picked at random from List and played at start. The integer Random range excludes
 * List.Length, so the index is always in bounds for a non-empty list.
 */
using UnityEngine;

public class HomeRandomAnimationPlay : MonoBehaviour {	

	public AnimationClip[] List;

	void Start () {
        int RandomSetting = Random.RandomRange(0, List.Length);
		GetComponent<Animation>().clip = List[RandomSetting];
		GetComponent<Animation>().Play();
	}	
}
