using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests, which share the stand-in's scene and the scripts' statics, run one after another.
public class ScriptTests
{
	/// <summary>
	/// The player's collider joins the static Collider.all, so Physics.Raycast sees it in every
	/// test that casts.
	/// </summary>
	private Collider player = new GameObject("Player").AddComponent<Collider>();

	/// <summary>
	/// Starts each named object opposite to the state expected, so that only the script can bring it
	/// there, sends the entry and compares.
	/// </summary>
	private void EnterAndExpect(MonoBehaviour script, string expected)
	{
		// Each part names a field by its first word: in "trigger destroyed" the field is trigger.
		foreach (string part in expected.Split(", "))
		{
			// "Animation plays its clip" names no field, so GetField gives null and the part is
			// skipped here.
			object value = script.GetType().GetField(part.Split(' ')[0])?.GetValue(script);
			(value as GameObject)?.SetActive(part.EndsWith("hidden"));
			if (value is AudioSource heartBeat)
			{
				heartBeat.isPlaying = false;
			}
		}
		// Describe only mentions a playing Animation, so it is stopped first.
		script.GetComponent<Animation>().isPlaying = false;
		// Only what the call itself does is checked, because a returned coroutine is never
		// stepped.
		Scene.Enter(script, player);
		Assert.Equal(expected, Scene.Describe(script));
	}

	[Fact]
	public void EnergyZonesRemoveTriggerAndWallAndPlayHeartBeat()
	{
		foreach (Type zone in new[] { typeof(Energy1), typeof(Energy2), typeof(Energy3), typeof(Energy4), typeof(Energy5) })
		{
			// Every energy zone must leave the same result.
			EnterAndExpect(Scene.Add(zone), "trigger destroyed, WallRemove destroyed, HeartBeat plays");
		}
	}

	[Theory]
	[InlineData(typeof(GhostAnim), "ZombieRig shown, HeartBeat plays, Animation plays its clip", true)]
	[InlineData(typeof(GirlScare), "ZombieRig hidden, trigger destroyed, WallRemove destroyed, ZombieRig2 shown, HeartBeat plays", false)]
	[InlineData(typeof(Girlscare3), "ZombieRig shown, trigger destroyed, WallRemove destroyed, ZombieRig2 shown, HeartBeat plays", false)]
	[InlineData(typeof(girlscare2), "ZombieRig shown, trigger destroyed", false)]
	[InlineData(typeof(jumpscare), "HeartBeat plays, ZombieRig shown, trigger destroyed", false)]
	[InlineData(typeof(JumpscareABH), "ZombieRig hidden, trigger destroyed, WallRemove destroyed", false)]
	[InlineData(typeof(slenderGone), "ZombieRig hidden", true)]
	[InlineData(typeof(LevelEnd), "HeartBeat plays, ZombieRig hidden, trigger destroyed", false)]
	public void ScareDoesItsOwnThing(Type scare, string expected, bool repeats)
	{
		MonoBehaviour script = Scene.Add(scare);
		EnterAndExpect(script, expected);
		// Because EnterAndExpect resets the state first, a repeating scare must act again on a
		// second entry.
		if (repeats)
		{
			EnterAndExpect(script, expected);
		}
	}

	[Theory]
	[InlineData(typeof(LevelEnd2), 3, 3f)]
	[InlineData(typeof(Levelend4), 3, 3f)]
	[InlineData(typeof(LevelRestart003), 6, 1f)]
	[InlineData(typeof(Levelend3), 1, 3f)]
	public void LevelChangeLoadsItsSceneOnlyAfterTheWait(Type level, int scene, float seconds)
	{
		SceneManager.loadedBuildIndex = -1;
		MonoBehaviour script = Scene.Add(level);
		IEnumerator coroutine = Scene.Enter(script, player);
		// The first MoveNext runs the coroutine up to its WaitForSeconds.
		Assert.True(coroutine.MoveNext());
		Assert.Equal(seconds, ((WaitForSeconds)coroutine.Current).seconds);
		Assert.Equal(-1, SceneManager.loadedBuildIndex);
		// Before the wait, only Levelend3 has started the heartbeat.
		Assert.Equal(level == typeof(Levelend3), Scene.Describe(script) == "HeartBeat plays");
		// The second MoveNext ends the coroutine, and the scene loads only then.
		Assert.False(coroutine.MoveNext());
		Assert.Equal(scene, SceneManager.loadedBuildIndex);
	}

	[Fact]
	public void DoorPromptsFromTwoUnitsOpensOnOAndKeepsDistanceOnAMiss()
	{
		PlayerCasting casting = player.gameObject.AddComponent<PlayerCasting>();
		OpenDoor001 door = (OpenDoor001)Scene.Add(typeof(OpenDoor001));
		door.gameObject.AddComponent<Collider>();
		door.transform.position = new Vector3(0, 0, 5);
		Text prompt = door.TextDisplay.AddComponent<Text>();
		Animation animation = door.GetComponent<Animation>();

		casting.Update();
		door.Update();
		// The door's unit box spans z 4.5 to 5.5, so a forward ray from z 0 enters at 4.5.
		Assert.Equal(4.5f, PlayerCasting.DistanceFromTarget);
		Assert.Equal("", prompt.text);
		Assert.False(animation.isPlaying);

		player.transform.position = new Vector3(0, 0, 3);
		casting.Update();
		door.Update();
		// From z 3 the ray enters at 1.5, close enough for the prompt, unlike 4.5.
		Assert.Equal(1.5f, PlayerCasting.DistanceFromTarget);
		Assert.Equal("Press 'O' To Open Door", prompt.text);
		Assert.False(animation.isPlaying);

		Input.keysDown.Add("o");
		door.Update();
		// Pressed keys are cleared between frames, as the engine would.
		Input.keysDown.Clear();
		Assert.Equal("Door001Anim", animation.clip);

		// Turned away, the ray hits nothing.
		player.transform.eulerAngles = new Vector3(0, 90, 0);
		// Turned 90 degrees, forward points along x. Seeding 7 shows that a miss leaves the
		// distance untouched.
		PlayerCasting.DistanceFromTarget = 7;
		casting.Update();
		Assert.Equal(7, PlayerCasting.DistanceFromTarget);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ControllerReadsDeadzoneThresholdAndEdgesOnlyWhileScanning(bool continuousScan)
	{
		Input.axes["p1 lx"] = 0.1f;
		Input.axes["p1 ly"] = 0.1f;
		Input.axes["p1 ry"] = 0.625f;
		Input.axes["p1 lt"] = 0.1f;
		Input.axes["p1 rt"] = 0.5f;
		InputHandlerPattern handler = new GameObject("Controller").AddComponent<InputHandlerPattern>();
		handler.continuousScan = continuousScan;
		handler.Start();
		Input.keys.Add("p1 a");
		handler.Update();
		Assert.Equal(0f, OuyaInput.GetJoystick(OuyaJoystick.left, OuyaPlayer.p1).magnitude);
		Assert.Equal(0f, OuyaInput.GetJoystick(OuyaJoystick.right, OuyaPlayer.p1).x);
		// The right stick's 0.625 comes out as 0.5, which the rescaled deadzone gives for a radius
		// of 0.25: (0.625 − 0.25) / 0.75 = 0.5. The left stick's length of about 0.14 falls
		// inside.
		Assert.Equal(0.5f, OuyaInput.GetJoystick(OuyaJoystick.right, OuyaPlayer.p1).y, 5);
		Assert.Equal(0f, OuyaInput.GetTrigger(OuyaTrigger.l, OuyaPlayer.p1));
		// The right trigger's 0.5 passes the threshold and the left's 0.1 does not.
		Assert.Equal(0.5f, OuyaInput.GetTrigger(OuyaTrigger.r, OuyaPlayer.p1));
		Assert.True(OuyaInput.GetButton(OuyaButton.a, OuyaPlayer.p1));
		// Without continuous scanning, heldBefore equals held, so no down edge is seen.
		Assert.Equal(continuousScan, OuyaInput.GetButtonDown(OuyaButton.a, OuyaPlayer.p1));
		Input.keys.Remove("p1 a");
		handler.Update();
		Assert.False(OuyaInput.GetButton(OuyaButton.a, OuyaPlayer.p1));
		Assert.False(OuyaInput.GetButtonDown(OuyaButton.a, OuyaPlayer.p1));
		// For the same reason, an up edge appears only while scanning.
		Assert.Equal(continuousScan, OuyaInput.GetButtonUp(OuyaButton.a, OuyaPlayer.p1));
	}
}
