/*
 * Every frame, it raycasts forward from this object and copies the hit distance into the static
 * DistanceFromTarget. On a miss, the previous value stays.
 */
using System;
using UnityEngine;

[Serializable]
public partial class PlayerCasting : MonoBehaviour
{
	public float ToTarget;
	public static float DistanceFromTarget;

	public PlayerCasting()
	{
	}

	public virtual void Update()
	{
		RaycastHit hitInfo;
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hitInfo))
		{
			ToTarget = hitInfo.distance;
			DistanceFromTarget = ToTarget;
		}
	}

	public virtual void Main()
	{
	}
}
