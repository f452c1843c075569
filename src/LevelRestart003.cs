/*
 * Trigger entry starts a coroutine that waits one second and then loads the scene at build index
 * 6, replacing the current scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class LevelRestart003 : MonoBehaviour
{
	public LevelRestart003()
	{
	}

	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene(6);
	}

	public virtual void Main()
	{
	}
}
