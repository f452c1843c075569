using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public partial class OpenDoor001 : MonoBehaviour
{
	public float TheDistance;
	public GameObject TextDisplay;

	public OpenDoor001()
	{
		// Takes the shared distance at construction, before any raycast this frame.
		TheDistance = PlayerCasting.DistanceFromTarget;
	}

	public virtual void Update()
	{
		TheDistance = PlayerCasting.DistanceFromTarget;
		// Any distance of two units or less, including zero, shows the prompt and plays the
		// animation.
		if (!(TheDistance > 2))
		{
			TextDisplay.GetComponent<Text>().text = "Press 'O' To Open Door";
			GetComponent<Animation>().Play("Door001Anim");
		}
	}

	public virtual void Main()
	{
	}
}
