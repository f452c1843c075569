// A small working replacement of the OUYA controller input library, written from its one caller,
// src/InputHandlerPattern.cs, and not from the library: it polls each player's axes and buttons
// from the engine stand-in's Input, by names such as "p1 lx" and "p1 a", and reads them back.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum OuyaPlayer
{
	p1
}

public enum DeadzoneType
{
	Circular,
	Rescaled
}

// The axes come in pairs, in OuyaJoystick's order, then the triggers in OuyaTrigger's order.
public enum OuyaAxis
{
	lx, ly, rx, ry, dpx, dpy, lt, rt
}

public enum OuyaJoystick
{
	left, right, dpad
}

public enum OuyaTrigger
{
	l, r
}

public enum OuyaButton
{
	u, a, y, x, dl, dr, dd, du, rs, rb, menu, ls, lb
}

public static class OuyaInput
{
	private static bool continuousScanning;
	private static DeadzoneType deadzoneType;
	private static float deadzone;
	private static float triggerThreshold;
	private static Dictionary<string, float> axes = new Dictionary<string, float>();
	private static HashSet<string> held = new HashSet<string>();
	private static HashSet<string> heldBefore = new HashSet<string>();

	public static void SetContinuousScanning(bool active)
	{
		continuousScanning = active;
	}

	public static void SetDeadzone(DeadzoneType type, float radius)
	{
		deadzoneType = type;
		deadzone = radius;
	}

	public static void SetTriggerThreshold(float threshold)
	{
		triggerThreshold = threshold;
	}

	/// <summary>
	/// Polls every player's controller. Only while scanning continuously is the poll before kept,
	/// so that buttons have down and up edges.
	/// </summary>
	public static void UpdateControllers()
	{
		HashSet<string> before = held;
		held = new HashSet<string>();
		foreach (OuyaPlayer player in Enum.GetValues(typeof(OuyaPlayer)))
		{
			foreach (OuyaAxis axis in Enum.GetValues(typeof(OuyaAxis)))
			{
				string name = Name(axis, player);
				axes[name] = Input.GetAxisRaw(name);
			}
			foreach (OuyaButton button in Enum.GetValues(typeof(OuyaButton)))
			{
				string name = Name(button, player);
				if (Input.GetKey(name))
				{
					held.Add(name);
				}
			}
		}
		heldBefore = continuousScanning ? before : held;
	}

	public static float GetAxis(OuyaAxis axis, OuyaPlayer player)
	{
		float value;
		axes.TryGetValue(Name(axis, player), out value);
		return value;
	}

	public static Vector2 CheckDeadzoneCircular(float x, float y, float radius)
	{
		Vector2 stick = new Vector2(x, y);
		return stick.magnitude < radius ? new Vector2(0, 0) : stick;
	}

	/// <summary>
	/// Outside the deadzone, the stick keeps its direction and its length is rescaled from
	/// radius..1 to 0..1.
	/// </summary>
	public static Vector2 CheckDeadzoneRescaled(float x, float y, float radius)
	{
		float length = new Vector2(x, y).magnitude;
		if (length < radius)
		{
			return new Vector2(0, 0);
		}
		float rescaled = (length - radius) / (1 - radius);
		return new Vector2(x / length * rescaled, y / length * rescaled);
	}

	public static Vector2 GetJoystick(OuyaJoystick joystick, OuyaPlayer player)
	{
		float x = GetAxis((OuyaAxis)(2 * (int)joystick), player);
		float y = GetAxis((OuyaAxis)(2 * (int)joystick + 1), player);
		if (deadzoneType == DeadzoneType.Circular)
		{
			return CheckDeadzoneCircular(x, y, deadzone);
		}
		return CheckDeadzoneRescaled(x, y, deadzone);
	}

	public static float GetTrigger(OuyaTrigger trigger, OuyaPlayer player)
	{
		float value = GetAxis(OuyaAxis.lt + (int)trigger, player);
		return value > triggerThreshold ? value : 0;
	}

	public static bool GetButton(OuyaButton button, OuyaPlayer player)
	{
		return held.Contains(Name(button, player));
	}

	public static bool GetButtonDown(OuyaButton button, OuyaPlayer player)
	{
		return GetButton(button, player) && !heldBefore.Contains(Name(button, player));
	}

	public static bool GetButtonUp(OuyaButton button, OuyaPlayer player)
	{
		return !GetButton(button, player) && heldBefore.Contains(Name(button, player));
	}

	private static string Name(object input, OuyaPlayer player)
	{
		return player + " " + input;
	}
}
