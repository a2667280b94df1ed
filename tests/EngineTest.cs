using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: the engine stand-in's state is static, so each test starts from a reset,
/// and the game's statics that a test may set go back to their values at the game's start.
/// </summary>
public abstract class EngineTest : IDisposable
{
	protected EngineTest() { Host.Reset(); }

	public void Dispose()
	{
		Host.Reset();
		PlayerControlsSwitch.is_gamePad_dialogue = true;
		PlayerControlsSwitch.isGamePadStatus = false;
		TouchHandler.stimulateMouseTouches = false;
		VRDemoSceneAI.CompCheck = false;
		JetController.Landed = false;
	}

	/// <summary>An object holding T, inactive until the test has set its inspector fields and activates it.</summary>
	protected static T Scripted<T>(string name = null) where T : MonoBehaviour, new() { return Scenes.Scripted<T>(name ?? typeof(T).Name); }
}
