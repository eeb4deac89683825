/*
 * Drives the level from Program.BuildLevel through the stub's 1/64 s frames, checking which named
 * objects Find still sees and the texts the Timer writes.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.GameObject;

// One class, so tests run one at a time, each on a new scene.
public class JobTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each one rebuilds the level; Time.time is never
	/// reset, so every time checked here is relative to the test's start.
	/// </summary>
	readonly Timer timer = Program.BuildLevel();

	[Fact]
	public void EffectGoesAfterOneLifetimeUnlessLooping()
	{
		var looping = new GameObject("Looping").AddComponent<ParticleSystem>();
		looping.loop = true;
		looping.gameObject.AddComponent<particlesDestroy>();
		Frames(1.9f);
		Assert.NotNull(Find("Effect"));
		Frames(0.2f);
		Assert.Null(Find("Effect"));
		Assert.NotNull(Find("Looping"));
	}

	[Fact]
	public void StopwatchLeavesPauseOutAndKeepsFirstEnd()
	{
		timer.RunTimer();
		Frames(61.5f);
		timer.PauseTimer(true);
		Frames(10);
		timer.PauseTimer(false);
		Frames(0.25f);
		timer.EndTimer();
		timer.PauseTimer(true);
		Frames(1);
		timer.PauseTimer(false);
		Frames(1);
		timer.EndTimer();
		// Running time is 61.5 plus 0.25 s, 1:01.75, with the ten paused seconds left out and the
		// later pause and second EndTimer ignored.
		Assert.Equal("01:01:75", timer.curStrTime);
	}

	[Fact]
	public void ClockShowsTimeAndCount()
	{
		timer.RunTimer();
		Frames(1.5f);
		// The last of the 96 frames runs 1.484375 s after RunTimer, hence 48 hundredths rather
		// than 50.
		Assert.Equal("Time : 00:01:48", timer.guiTimer.text);
		Assert.Equal("00:01:48", timer.timeLeft.text);
		Assert.Equal("1", timer.Counter.text);
	}

	[Fact]
	public void TimeLimitCountsDownThenEndsLevel()
	{
		timer.showTimeLeft = true;
		timer.timeAvailable = 2;
		timer.RunTimer();
		Frames(1.5f);
		// 2 minus 1.484375 leaves 0.515625 s, shown as 51 hundredths.
		Assert.Equal("00:00:51", timer.timeLeft.text);
		Frames(1);
		Assert.Equal("00:00:00", timer.timeLeft.text);
		Assert.True(timer.timeEnd && ((EndLevelScript)timer.GetComponent(typeof(EndLevelScript))).done);
	}

	[Fact]
	public void CounterDropsEachSecondThenHidesHideMe()
	{
		Frames(0.5f);
		Assert.Equal(2, timer.count);
		Frames(2);
		Assert.NotNull(Find("HideMe"));
		Frames(1);
		Assert.Null(Find("HideMe"));
	}
}
