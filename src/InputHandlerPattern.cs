/*
 * Applies the inspector's scanning, deadzone and trigger-threshold settings to the static
 * OuyaInput system once at Start. After that, every frame polls the controllers and reads one
 * player's axes, sticks, triggers and buttons into locals. The press and release edge queries run
 * only when continuous scanning is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public partial class InputHandlerPattern : MonoBehaviour
{
	/// <summary>
	/// This flag is passed to SetContinuousScanning only in Start, but Update rereads it every
	/// frame, so a later change gates the Down/Up queries without changing the scanning setting
	/// already applied.
	/// </summary>
	public bool continuousScan;
	public OuyaPlayer player;
	public DeadzoneType deadzoneType;
	public float deadzone;
	public float triggerThreshold;

	/// <summary>
	/// These are defaults of player 1, a rescaled deadzone of 0.25 and a trigger threshold of 0.2.
	/// Values serialized in the inspector replace them when the component loads.
	/// </summary>
	public InputHandlerPattern()
	{
		continuousScan = true;
		player = OuyaPlayer.p1;
		deadzoneType = DeadzoneType.Rescaled;
		deadzone = 0.25f;
		triggerThreshold = 0.2f;
	}

	public virtual void Start()
	{
		// Hands the three settings to OuyaInput, then polls the controllers once, before any
		// Update runs.
		OuyaInput.SetContinuousScanning(continuousScan);
		OuyaInput.SetDeadzone(deadzoneType, deadzone);
		OuyaInput.SetTriggerThreshold(triggerThreshold);
		OuyaInput.UpdateControllers();
	}

	public virtual void Update()
	{
		// Polls the controllers before any read in this frame, so every query below sees the same
		// frame's state.
		OuyaInput.UpdateControllers();
		float leftX = OuyaInput.GetAxis(OuyaAxis.lx, player);
		float leftY = OuyaInput.GetAxis(OuyaAxis.ly, player);
		float rightX = OuyaInput.GetAxis(OuyaAxis.rx, player);
		float rightY = OuyaInput.GetAxis(OuyaAxis.ry, player);
		float dpadX = OuyaInput.GetAxis(OuyaAxis.dpx, player);
		float dpadY = OuyaInput.GetAxis(OuyaAxis.dpy, player);
		float rightTriggerAxis = OuyaInput.GetAxis(OuyaAxis.rt, player);
		float leftTriggerAxis = OuyaInput.GetAxis(OuyaAxis.lt, player);
		// These are explicit checks that pass the deadzone field directly and ignore deadzoneType.
		// The left stick uses the circular method, while the right stick and d-pad use the
		// rescaled one.
		Vector2 leftStickChecked = OuyaInput.CheckDeadzoneCircular(leftX, leftY, deadzone);
		Vector2 rightStickChecked = OuyaInput.CheckDeadzoneRescaled(rightX, rightY, deadzone);
		Vector2 dpadChecked = OuyaInput.CheckDeadzoneRescaled(dpadX, dpadY, deadzone);
		Vector2 leftStick = OuyaInput.GetJoystick(OuyaJoystick.left, player);
		Vector2 rightStick = OuyaInput.GetJoystick(OuyaJoystick.right, player);
		Vector2 dpad = OuyaInput.GetJoystick(OuyaJoystick.dpad, player);
		float rightTrigger = OuyaInput.GetTrigger(OuyaTrigger.r, player);
		float leftTrigger = OuyaInput.GetTrigger(OuyaTrigger.l, player);
		bool buttonU = OuyaInput.GetButton(OuyaButton.u, player);
		bool buttonA = OuyaInput.GetButton(OuyaButton.a, player);
		bool buttonY = OuyaInput.GetButton(OuyaButton.y, player);
		bool buttonX = OuyaInput.GetButton(OuyaButton.x, player);
		bool dpadLeft = OuyaInput.GetButton(OuyaButton.dl, player);
		bool dpadRight = OuyaInput.GetButton(OuyaButton.dr, player);
		bool dpadDown = OuyaInput.GetButton(OuyaButton.dd, player);
		bool dpadUp = OuyaInput.GetButton(OuyaButton.du, player);
		bool buttonRs = OuyaInput.GetButton(OuyaButton.rs, player);
		bool buttonRb = OuyaInput.GetButton(OuyaButton.rb, player);
		bool buttonMenu = OuyaInput.GetButton(OuyaButton.menu, player);
		bool buttonLs = OuyaInput.GetButton(OuyaButton.ls, player);
		bool buttonLb = OuyaInput.GetButton(OuyaButton.lb, player);
		// The edge queries for each button run only while continuousScan is true; with it false,
		// only the held states above are read.
		if (continuousScan)
		{
			bool buttonUDown = OuyaInput.GetButtonDown(OuyaButton.u, player);
			bool buttonADown = OuyaInput.GetButtonDown(OuyaButton.a, player);
			bool buttonYDown = OuyaInput.GetButtonDown(OuyaButton.y, player);
			bool buttonXDown = OuyaInput.GetButtonDown(OuyaButton.x, player);
			bool dpadLeftDown = OuyaInput.GetButtonDown(OuyaButton.dl, player);
			bool dpadRightDown = OuyaInput.GetButtonDown(OuyaButton.dr, player);
			bool dpadDownDown = OuyaInput.GetButtonDown(OuyaButton.dd, player);
			bool dpadUpDown = OuyaInput.GetButtonDown(OuyaButton.du, player);
			bool buttonRsDown = OuyaInput.GetButtonDown(OuyaButton.rs, player);
			bool buttonRbDown = OuyaInput.GetButtonDown(OuyaButton.rb, player);
			bool buttonMenuDown = OuyaInput.GetButtonDown(OuyaButton.menu, player);
			bool buttonLsDown = OuyaInput.GetButtonDown(OuyaButton.ls, player);
			bool buttonLbDown = OuyaInput.GetButtonDown(OuyaButton.lb, player);
		}
		if (continuousScan)
		{
			bool buttonUUp = OuyaInput.GetButtonUp(OuyaButton.u, player);
			bool buttonAUp = OuyaInput.GetButtonUp(OuyaButton.a, player);
			bool buttonYUp = OuyaInput.GetButtonUp(OuyaButton.y, player);
			bool buttonXUp = OuyaInput.GetButtonUp(OuyaButton.x, player);
			bool dpadLeftUp = OuyaInput.GetButtonUp(OuyaButton.dl, player);
			bool dpadRightUp = OuyaInput.GetButtonUp(OuyaButton.dr, player);
			bool dpadDownUp = OuyaInput.GetButtonUp(OuyaButton.dd, player);
			bool dpadUpUp = OuyaInput.GetButtonUp(OuyaButton.du, player);
			bool buttonRsUp = OuyaInput.GetButtonUp(OuyaButton.rs, player);
			bool buttonRbUp = OuyaInput.GetButtonUp(OuyaButton.rb, player);
			bool buttonMenuUp = OuyaInput.GetButtonUp(OuyaButton.menu, player);
			bool buttonLsUp = OuyaInput.GetButtonUp(OuyaButton.ls, player);
			bool buttonLbUp = OuyaInput.GetButtonUp(OuyaButton.lb, player);
		}
	}

	public virtual void Main()
	{
	}
}
