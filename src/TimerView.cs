/*
 * After init, counts whole seconds, shows each count in timerText, and dispatches ON_SEND_TIME on
 * its own dispatcher for TimerViewMediator to relay.
 */
using UnityEngine;
using System.Collections;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine.UI;

public class TimerView : View
{
	public float levelTime;
	public bool timeRunning;
	public Text timerText;

	[Inject]
	public IEventDispatcher viewDispatcher{set;get;}

	string seconds;

	public void init(){
	levelTime = 0;
	timeRunning = true;
	timerStart();
	}

	IEnumerator timer(){
	// timeRunning is checked only before each wait, so clearing it mid-wait still lets one more
	// second be counted. WaitForSeconds uses scaled time, so counting halts while Time.timeScale
	// is 0.
	while (timeRunning) {
	yield return new WaitForSeconds (1);
	this.levelTime++;
	seconds = levelTime.ToString("f0");
	timerText.text = (seconds);
	this.viewDispatcher.Dispatch (GameEvents.ON_SEND_TIME);
	}
	}

	public void timerStart(){
	StartCoroutine(timer());
	}
}
