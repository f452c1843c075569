/*
 * As a coroutine, trigger entry waits three seconds and then replaces the current scene with build
 * index 3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class Levelend4 : MonoBehaviour
{
	public Levelend4()
	{
	}

	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		yield return new WaitForSeconds(3f);
		SceneManager.LoadScene(3);
	}

	public virtual void Main()
	{
	}
}
