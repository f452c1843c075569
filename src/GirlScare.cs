/*
 * A collider entering the trigger swaps one zombie rig for another by hiding the first and showing
 * the second, removes the trigger and wall objects, and plays the heartbeat.
 */
using System;
using UnityEngine;

[Serializable]
public partial class GirlScare : MonoBehaviour
{
	public GameObject ZombieRig;
	public GameObject trigger;
	public GameObject WallRemove;
	public GameObject ZombieRig2;
	public AudioSource HeartBeat;

	public GirlScare()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		ZombieRig.SetActive(false);
		UnityEngine.Object.Destroy(trigger);
		UnityEngine.Object.Destroy(WallRemove);
		ZombieRig2.SetActive(true);
		HeartBeat.Play();
	}

	public virtual void Main()
	{
	}
}
