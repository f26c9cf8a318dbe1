/*
 * Loads the named scene half a second after SceneMoveEvent is called, using a coroutine on this
 * component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SceneMove : MonoBehaviour
{
    public GameManager manager;

    public void SceneMoveEvent(string SceneText)
    {
        StartCoroutine(SceneMoveSetting(0.5f, SceneText));
    }

    IEnumerator SceneMoveSetting(float waitTime, string SceneText)
    {
        // If this object is deactivated or destroyed during the wait, the coroutine stops and no
        // scene loads.
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel(SceneText);
    }
}
