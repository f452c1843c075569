/*
 * When something enters the trigger, it hides the zombie rig and destroys the assigned trigger and
 * wall objects; no sound is played.
 */
using System;
using UnityEngine;

[Serializable]
public partial class JumpscareABH : MonoBehaviour
{
	public GameObject ZombieRig;
	public GameObject trigger;
	public GameObject WallRemove;

	public JumpscareABH()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		ZombieRig.SetActive(false);
		UnityEngine.Object.Destroy(trigger);
		UnityEngine.Object.Destroy(WallRemove);
	}

	public virtual void Main()
	{
	}
}
