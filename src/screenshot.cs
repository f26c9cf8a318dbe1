/*
 * Capture and speed tool: Fire1 pauses and resumes, Fire2 switches to landscape and saves a PNG
 * named by timestamp, and Fire3 cycles the time scale through 1, 0.5 and 0.1. Only one button is
 * handled per frame, and Fire1 is checked first.
 */
using UnityEngine;
using System;

public class screenshot : MonoBehaviour
{
	int mode=1;
	float setting=1.0f;
	// Use this for initialization
	void Start ()
	{
		Screen.SetResolution (720, 1280, true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetButtonDown("Fire1")){
			// If timeScale was set elsewhere to neither value, Fire1 does nothing.
			if(Time.timeScale==setting){
				Time.timeScale=0.0f;
			}
			else if(Time.timeScale==0.0f){
				Time.timeScale=setting;
			}
		}
		else if(Input.GetButtonDown("Fire2")){
			Screen.SetResolution(1280,720,true);
			Application.CaptureScreenshot ((DateTime.Now.ToString ("yyyy-MM-dd-HH-mm-ss"))+".png");
		}
		else if(Input.GetButtonDown("Fire3")){
			if(mode==1){
				mode=2;
				setting=1f/2;
				Time.timeScale=setting;
			}
			else if(mode==2){
				mode=3;
				setting=1f/10;
				Time.timeScale=setting;
			}
			else if(mode==3){
				mode=1;
				setting=1.0f;
				Time.timeScale=setting;
			}
		}
	}
}
