/*
 * One clip is picked at random from List and played at start. The integer range excludes
 * List.Length, so the index stays in bounds for a non-empty list.
 */
using UnityEngine;

public class RandomAnimationPlay : MonoBehaviour {	

	public AnimationClip[] List;

	void Start () {
        int RandomSetting = Random.RandomRange(0, List.Length);
		GetComponent<Animation>().clip = List[RandomSetting];
		GetComponent<Animation>().Play();
	}
}
