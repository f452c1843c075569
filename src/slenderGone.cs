/*
 * Hides the assigned zombie rig whenever any collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public partial class slenderGone : MonoBehaviour
{
	public GameObject ZombieRig;

	public slenderGone()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		ZombieRig.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
