/*
 * On trigger entry, it activates both zombie rigs together, destroys the assigned trigger and wall
 * objects, and then plays the heartbeat sound.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Girlscare3 : MonoBehaviour
{
	public GameObject ZombieRig;
	public GameObject trigger;
	public GameObject WallRemove;
	public GameObject ZombieRig2;
	public AudioSource HeartBeat;

	public Girlscare3()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		ZombieRig.SetActive(true);
		UnityEngine.Object.Destroy(trigger);
		UnityEngine.Object.Destroy(WallRemove);
		ZombieRig2.SetActive(true);
		HeartBeat.Play();
	}

	public virtual void Main()
	{
	}
}
