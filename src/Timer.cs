/*
 * Measures elapsed time between RunTimer and EndTimer and, on each unpaused frame, writes it as
 * minutes:seconds:hundredths to three text displays. When showTimeLeft is set, it shows the time
 * left from timeAvailable instead, and at zero it marks the level done. Separately, once a second,
 * count is decremented, and hide_me is hidden once count reaches zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Timer : MonoBehaviour
{
	public bool run;

	public bool end = true;

	public bool showTimeLeft;

	public float timeAvailable = 120;

	public GameObject hide_me;

	public bool timeEnd;

	public Text Counter;

	public Text timeLeft;

	public float startTime;

	public float endTime;

	public float curTime;

	public string curStrTime;

	public bool pause;

	public int count;

	public GUIText guiTimer;

	public virtual void Awake()
	{
		guiTimer = (GUIText)GameObject.Find("GUI/Timer").GetComponent(typeof(GUIText));
	}

	public virtual void Start()
	{
		// Zero delay means Timerreducer runs at once, then every second.
		InvokeRepeating("Timerreducer", 0, 1);
	}

	public virtual void PauseTimer(bool paused)
	{
		pause = paused;
	}

	public virtual void EndTimer()
	{
		// end starts true, so calling this before RunTimer or calling it twice does nothing.
		if (end)
		{
			return;
		}
		run = false;
		end = true;
		endTime = Time.time;
		curTime = endTime - startTime;
		int minutes = (int)(curTime / 60f);
		int seconds = (int)(curTime % 60f);
		int hundredths = (int)(curTime * 100f % 100f);
		curStrTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, hundredths);
	}

	public virtual void RunTimer()
	{
		run = true;
		end = false;
		startTime = Time.time;
	}

	public virtual void Timerreducer()
	{
		if (count > 0)
		{
			count--;
		}
		else
		{
			hide_me.SetActive(false);
		}
	}

	public virtual void Update()
	{
		if (pause)
		{
			// Moving startTime forward by each paused frame keeps paused time out of the elapsed
			// total.
			startTime += run ? Time.deltaTime : 0;
		}
		else
		{
			if (run)
			{
				curTime = Time.time - startTime;
			}
			else
			{
				curTime = endTime - startTime;
			}
			float shownTime = curTime;
			if (showTimeLeft)
			{
				shownTime = timeAvailable - curTime;
				// The negated test also catches exactly zero; for example, 120 available minus 125
				// elapsed gives -5, which is shown as 00:00:00.
				if (!(shownTime > 0f))
				{
					timeEnd = true;
					shownTime = 0;
					((EndLevelScript)GetComponent(typeof(EndLevelScript))).done = true;
				}
			}
			int minutes = (int)(shownTime / 60f);
			int seconds = (int)(shownTime % 60f);
			// For example, 75.437 seconds formats as 01:15:43.
			int hundredths = (int)(shownTime * 100f % 100f);
			curStrTime = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, hundredths);
			guiTimer.text = "Time : " + curStrTime;
			timeLeft.text = curStrTime;
			Counter.text = count.ToString();
		}
	}

	public virtual void Main()
	{
	}
}
