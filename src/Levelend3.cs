/*
 * On trigger entry, it plays the heartbeat at once, waits three seconds inside the coroutine, and
 * then loads the scene at build index 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public partial class Levelend3 : MonoBehaviour
{
	public AudioSource HeartBeat;

	public Levelend3()
	{
	}

	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		HeartBeat.Play();
		yield return new WaitForSeconds(3f);
		SceneManager.LoadScene(1);
	}

	public virtual void Main()
	{
	}
}
