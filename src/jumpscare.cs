/*
 * On trigger entry, it plays the heartbeat, reveals the zombie rig and destroys the assigned
 * trigger object.
 */
using System;
using UnityEngine;

[Serializable]
public partial class jumpscare : MonoBehaviour
{
	public AudioSource HeartBeat;
	public GameObject ZombieRig;
	public GameObject trigger;

	public jumpscare()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		HeartBeat.Play();
		ZombieRig.SetActive(true);
		UnityEngine.Object.Destroy(trigger);
	}

	public virtual void Main()
	{
	}
}
