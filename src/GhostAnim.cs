/*
 * When anything enters the trigger, it activates the zombie rig, plays the heartbeat and starts
 * this object's default Animation clip.
 */
using System;
using UnityEngine;

[Serializable]
public partial class GhostAnim : MonoBehaviour
{
	public GameObject ZombieRig;
	public AudioSource HeartBeat;

	public GhostAnim()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		ZombieRig.SetActive(true);
		HeartBeat.Play();
		GetComponent<Animation>().Play();
	}

	public virtual void Main()
	{
	}
}
