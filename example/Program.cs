// The start: plays the host, building the level in code and printing what shows each second.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
	public static Timer BuildLevel()
	{
		// Clears the stub's scene first, so a repeated call, as each test makes, starts from an
		// empty level.
		GameObject.NewScene();
		new GameObject("GUI/Timer").AddComponent<GUIText>();
		var timer = new GameObject("Level").AddComponent<Timer>();
		timer.gameObject.AddComponent<EndLevelScript>();
		timer.Counter = new GameObject("Counter").AddComponent<Text>();
		timer.timeLeft = new GameObject("TimeLeft").AddComponent<Text>();
		timer.hide_me = new GameObject("HideMe");
		timer.count = 3;
		var effect = new GameObject("Effect").AddComponent<ParticleSystem>();
		effect.startLifetime = 2;
		effect.gameObject.AddComponent<particlesDestroy>();
		return timer;
	}

	public static void Main(string[] args)
	{
		var timer = BuildLevel();
		// Any first argument turns on the time limit and is parsed as seconds; float.Parse throws
		// on text that is not a number.
		timer.showTimeLeft = args.Length > 0;
		if (timer.showTimeLeft)
			timer.timeAvailable = float.Parse(args[0]);
		timer.RunTimer();
		// Steps one second per printed line until 4 s past the limit, or past 0 with no limit;
		// with argument 2, Time.time reaches 1 through 6 and six lines are printed.
		while (Time.time < (timer.showTimeLeft ? timer.timeAvailable : 0) + 4)
		{
			GameObject.Frames(1);
			Console.WriteLine($"{timer.guiTimer.text}, timeLeft {timer.timeLeft.text}, Counter {timer.Counter.text}, hide_me {GameObject.Find("HideMe") != null}, Effect {GameObject.Find("Effect") != null}, done {((EndLevelScript)timer.GetComponent(typeof(EndLevelScript))).done}");
		}
		timer.EndTimer();
		Console.WriteLine("EndTimer: " + timer.curStrTime);
	}
}
