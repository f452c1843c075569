/*
 * Start, Update and Main are all empty, so this component does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class video : MonoBehaviour
{
	public video()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
