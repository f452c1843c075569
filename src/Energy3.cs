/*
 * On entry of any collider, it removes the assigned trigger and wall objects from the scene and
 * starts the heartbeat audio.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Energy3 : MonoBehaviour
{
	public GameObject trigger;
	public GameObject WallRemove;
	public AudioSource HeartBeat;

	public Energy3()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		UnityEngine.Object.Destroy(trigger);
		UnityEngine.Object.Destroy(WallRemove);
		HeartBeat.Play();
	}

	public virtual void Main()
	{
	}
}
