/*
 * On trigger entry, it plays the heartbeat, hides the zombie rig and destroys the assigned trigger
 * object.
 */
using System;
using UnityEngine;

[Serializable]
public partial class LevelEnd : MonoBehaviour
{
	public AudioSource HeartBeat;
	public GameObject ZombieRig;
	public GameObject trigger;

	public LevelEnd()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		HeartBeat.Play();
		ZombieRig.SetActive(false);
		UnityEngine.Object.Destroy(trigger);
	}

	public virtual void Main()
	{
	}
}
