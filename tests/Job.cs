using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine with example's build list and scene 0 loaded, as the
/// player starts, with no saved values and the scripts' statics as a new process has them.</summary>
public abstract class Job : IDisposable
{
	protected Job ()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		LevelSelection.adSeen = 0;
		LevelComplete.levelComplete = 0;
		LevelComplete.xForce = LevelComplete.yForce = LevelComplete.zForce = 3;
		Damage.alphaDeath = DeathEffect.alphaDeath = 0;
		Scenes.Register();
		Load(0);
	}

	public void Dispose () => Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Exception"));

	/// <summary>Loads a scene through the build list and runs its first two frames.</summary>
	protected static void Load (int scene)
	{
		Application.LoadLevel(scene);
		Engine.Step();
		Engine.Step();
	}

	protected static GameObject Find (string name) => Scenes.Find(name);
	protected static T Find<T> (string name) => Find(name).GetComponent<T>();
	protected static string Text (string name) => Find<Text>(name).text;
	protected static bool Shown (string name) => Find(name).activeSelf;
	protected static bool Heard (string line) => Engine.Log.Contains(line);
	protected static int Ads => Find<testGPGMenu>("Ads").closedInter;
}
