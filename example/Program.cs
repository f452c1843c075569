// The start: does the engine's part, and no more, for one small scene holding every script, and
// prints what each did.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Puts the script on a GameObject of its own, beside an Animation, and fills each of its
	/// GameObject and AudioSource fields with an object named after the field, as the Inspector would.
	/// </summary>
	public static MonoBehaviour Add(Type script)
	{
		GameObject owner = new GameObject(script.Name);
		owner.AddComponent<Animation>();
		MonoBehaviour added = (MonoBehaviour)owner.AddComponent(script);
		foreach (FieldInfo field in script.GetFields())
		{
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(added, new GameObject(field.Name));
			}
			else if (field.FieldType == typeof(AudioSource))
			{
				field.SetValue(added, new GameObject(field.Name).AddComponent<AudioSource>());
			}
		}
		return added;
	}

	/// <summary>
	/// Sends OnTriggerEnter by name, as Unity does, and gives back the coroutine if the script returns one.
	/// </summary>
	public static IEnumerator Enter(MonoBehaviour script, Collider col)
	{
		return script.GetType().GetMethod("OnTriggerEnter").Invoke(script, new object[] { col }) as IEnumerator;
	}

	/// <summary>
	/// Runs the coroutine to its end, waiting out each WaitForSeconds, and gives the seconds waited.
	/// </summary>
	public static float Run(IEnumerator coroutine)
	{
		float waited = 0;
		while (coroutine != null && coroutine.MoveNext())
		{
			float seconds = ((WaitForSeconds)coroutine.Current).seconds;
			Thread.Sleep((int)(seconds * 1000));
			waited += seconds;
		}
		return waited;
	}

	/// <summary>
	/// Each field's object, destroyed, shown or hidden, the heartbeat, and the clip the script's Animation plays.
	/// </summary>
	public static string Describe(MonoBehaviour script)
	{
		List<string> parts = new List<string>();
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			object value = field.GetValue(script);
			if (value is GameObject shown)
			{
				parts.Add(field.Name + (shown.destroyed ? " destroyed" : shown.activeSelf ? " shown" : " hidden"));
			}
			else if (value is AudioSource heartBeat)
			{
				parts.Add(field.Name + (heartBeat.isPlaying ? " plays" : " silent"));
			}
		}
		Animation animation = script.GetComponent<Animation>();
		if (animation.isPlaying)
		{
			parts.Add("Animation plays " + (animation.clip ?? "its clip"));
		}
		return string.Join(", ", parts);
	}
}

public static class Program
{
	public static void Main()
	{
		GameObject player = new GameObject("Player");
		Collider body = player.AddComponent<Collider>();
		foreach (Type script in typeof(Energy1).Assembly.GetTypes().Where(t => t.GetMethod("OnTriggerEnter") != null).OrderBy(t => t.Name))
		{
			SceneManager.loadedBuildIndex = -1;
			MonoBehaviour added = Scene.Add(script);
			float waited = Scene.Run(Scene.Enter(added, body));
			string load = SceneManager.loadedBuildIndex < 0 ? "" : "loads scene " + SceneManager.loadedBuildIndex + " after " + waited + " s";
			Console.WriteLine(script.Name + ": " + string.Join(", ", new[] { Scene.Describe(added), load }.Where(part => part != "")));
		}

		// The door stands 5 units ahead; the player walks toward it, one unit a frame, then presses O.
		PlayerCasting casting = player.AddComponent<PlayerCasting>();
		OpenDoor001 door = (OpenDoor001)Scene.Add(typeof(OpenDoor001));
		door.gameObject.AddComponent<Collider>();
		door.transform.position = new Vector3(0, 0, 5);
		Text prompt = door.TextDisplay.AddComponent<Text>();
		for (int z = 0; z <= 3; z++)
		{
			player.transform.position = new Vector3(0, 0, z);
			casting.Update();
			door.Update();
			Console.WriteLine("OpenDoor001: distance " + PlayerCasting.DistanceFromTarget + ", prompt '" + prompt.text + "', " + Scene.Describe(door));
		}
		Input.keysDown.Add("o");
		door.Update();
		Input.keysDown.Clear();
		Console.WriteLine("OpenDoor001, O pressed: " + Scene.Describe(door));

		// Player one's controller: the left stick inside the deadzone, the right one past it, the left
		// trigger under the threshold, the right one over it, and A held until the last frame.
		Input.axes["p1 lx"] = 0.1f;
		Input.axes["p1 ly"] = 0.1f;
		Input.axes["p1 ry"] = 0.625f;
		Input.axes["p1 lt"] = 0.1f;
		Input.axes["p1 rt"] = 0.5f;
		Input.keys.Add("p1 a");
		InputHandlerPattern handler = new GameObject("Controller").AddComponent<InputHandlerPattern>();
		handler.Start();
		PrintController("Start");
		handler.Update();
		PrintController("Update");
		Input.keys.Remove("p1 a");
		handler.Update();
		PrintController("Update, A let go");
	}

	private static void PrintController(string after)
	{
		Vector2 left = OuyaInput.GetJoystick(OuyaJoystick.left, OuyaPlayer.p1);
		Vector2 right = OuyaInput.GetJoystick(OuyaJoystick.right, OuyaPlayer.p1);
		Console.WriteLine("InputHandlerPattern after " + after + ": left stick (" + left.x + ", " + left.y + "), right stick (" + right.x + ", " + right.y
			+ "), triggers " + OuyaInput.GetTrigger(OuyaTrigger.l, OuyaPlayer.p1) + " and " + OuyaInput.GetTrigger(OuyaTrigger.r, OuyaPlayer.p1)
			+ ", A held " + OuyaInput.GetButton(OuyaButton.a, OuyaPlayer.p1) + ", down " + OuyaInput.GetButtonDown(OuyaButton.a, OuyaPlayer.p1)
			+ ", up " + OuyaInput.GetButtonUp(OuyaButton.a, OuyaPlayer.p1));
	}
}
