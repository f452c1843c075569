/*
 * Unity runs this OnTriggerEnter as a coroutine, so it waits three seconds without blocking and
 * then loads build index 3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class LevelEnd2 : MonoBehaviour
{
	public LevelEnd2()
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
