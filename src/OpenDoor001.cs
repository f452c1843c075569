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
		// Any distance of two units or less, including zero, shows the prompt, and pressing O there
		// plays the animation; farther away the prompt is cleared.
		if (TheDistance <= 2)
		{
			TextDisplay.GetComponent<Text>().text = "Press 'O' To Open Door";
			if (Input.GetKeyDown("o"))
			{
				GetComponent<Animation>().Play("Door001Anim");
			}
		}
		else
		{
			TextDisplay.GetComponent<Text>().text = "";
		}
	}

	public virtual void Main()
	{
	}
}
