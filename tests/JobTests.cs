/*
 * These tests start the game through the stub engine and plugins, then check what GameConfigs and
 * AndroidInApps log and store in PlayerPrefs. Results are read from captured console output, and
 * static state shared across tests is reset first.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class JobTests {
	const string NoAds = "com.robot.shark.attack.noads", Levels = "com.robot.shark.attack.unlocklevels";
	System.IO.StringWriter output = new();

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test, emptying the
	/// shared PlayerPrefs, queued calls and owned products.
	/// </summary>
	public JobTests() {
		System.Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		PlayerLoop.pending.Clear();
		GoogleIAB.ownedProducts.Clear();
	}

	string StartGame() {
		GameObject firstScene = new();
		firstScene.AddComponent<GameConfigs>();
		firstScene.AddComponent<AndroidInApps>();
		// Runs one second of game time, so the Start calls queued by AddComponent, and anything
		// they schedule within that second, execute.
		PlayerLoop.Run(1);
		return output.ToString();
	}

	string ShowAd() {
		// Clearing earlier output lets the result hold only what this one call logged.
		output.GetStringBuilder().Clear();
		GameConfigs.mee.ShowAd();
		return output.ToString();
	}

	[Fact]
	public void StartUp() {
		Assert.Contains("interstitial requested\nLoadLevel: Menu", StartGame());
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstTimeLaunch"));
	}

	[Fact]
	public void ShowAds() {
		StartGame();
		Assert.DoesNotContain("shown", ShowAd());
		Assert.Contains("interstitial shown", ShowAd());
		Assert.Contains("Unity Ads", ShowAd());
		PlayerLoop.Run(120);
		Assert.Contains("interstitial shown", ShowAd());
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		Assert.DoesNotContain("shown", ShowAd());
	}

	[Fact]
	public void MoreGames() {
		StartGame();
		GameConfigs.mee.ShowMoreGames();
		Assert.Contains("OpenURL: https://play.google.com/store", output.ToString());
	}

	[Fact]
	public void Restore() {
		// Owning both products before startup lets the startup inventory query restore them, so no
		// interstitial is requested.
		GoogleIAB.ownedProducts.UnionWith(new[] { NoAds, Levels });
		Assert.DoesNotContain("interstitial", StartGame());
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(5, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void PurchaseResults() {
		StartGame();
		GoogleIAB.ownedProducts.Add(NoAds);
		// The stub fails this purchase because Levels is not yet owned.
		GoogleIAB.purchaseProduct(Levels);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		GoogleIAB.ownedProducts.Add(Levels);
		GoogleIAB.purchaseProduct(Levels);
		Assert.Equal(5, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}
}
