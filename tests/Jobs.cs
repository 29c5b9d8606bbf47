/*
 * Runs Step against a freshly built scene in each test and checks the status text, the ad call log
 * and strikes on the player. Scene clears only the object list, so saved ints, the clock and the
 * ad log carry over between tests.
 */
using UnityEngine;
using Xunit;
using static Program;

// One class: the stand-ins' state is static.
public class Jobs {
	/// <summary>
	/// Counts each Damage message that reaches the player's object; being private is fine because
	/// Call also searches non-public methods.
	/// </summary>
	public class Receiver : MonoBehaviour { public int strikes; void Damage(float damage) { strikes++; } }

	public Jobs() { Scene(); }

	[Fact]
	public void AdsShowUnlessAdmobIsOne() {
		Step("0");
		Assert.Contains("ShowAds", AdMobUnityPlugin.calls);
		PlayerPrefs.SetInt("admob", 1);
		AdMobUnityPlugin.calls.Clear();
		Scene();
		Step("0");
		Assert.Equal(new[] { "HideAds" }, AdMobUnityPlugin.calls);
	}

	[Fact]
	public void LoadsSavedLevel() {
		PlayerPrefs.SetInt("level", 3);
		Assert.StartsWith("level 3 ", Step("0"));
	}

	[Fact]
	public void DoorGoesAfterTenDea() {
		PlayerPrefs.SetInt("dea", 10);
		Assert.Contains("door True", Step("0"));
		PlayerPrefs.SetInt("dea", 11);
		Assert.Contains("door False", Step("0"));
	}

	[Fact]
	public void ZombieChasesAndStrikes() {
		Receiver receiver = player.AddComponent<Receiver>();
		// 1.75 is the default agent speed 3.5 times the 0.5 s frame, short of the 20 to the
		// player.
		Assert.Contains("x 1.75 ", Step("20"));
		for (int i = 0; i < 3; i++) Step("4");
		Assert.Equal(1, receiver.strikes);
		Assert.Contains("attack, True", Step("4"));
		Assert.Equal(2, receiver.strikes);
	}

	[Fact]
	public void ZombieDiesBelowZeroHp() {
		Step("50");
		Assert.Contains("hit, True] [trup, False", Step("50 100"));
		Assert.Matches("collider True .*trup, True", Step("50 1"));
		Assert.Contains("collider False", Step("50"));
	}

	[Fact]
	public void ZombieFeedsOrIdles() {
		for (int i = 0; i < 6; i++) Step("50");
		Assert.Matches("x -10 .*eat, True", Step("50"));
		Scene();
		zombie.check = false;
		Assert.Matches("x 0 .*speed, 0", Step("50"));
	}
}
