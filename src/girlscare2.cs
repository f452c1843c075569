/*
 * On trigger entry, it shows the zombie rig and destroys the assigned trigger object so the scare
 * happens once.
 */
using System;
using UnityEngine;

[Serializable]
public partial class girlscare2 : MonoBehaviour
{
	public GameObject ZombieRig;
	public GameObject trigger;

	public girlscare2()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		ZombieRig.SetActive(true);
		UnityEngine.Object.Destroy(trigger);
	}

	public virtual void Main()
	{
	}
}
