/*
 * Keeps the shared move target, starting at this object's own transform.
 */
using System;
using UnityEngine;

[Serializable]
public class gameGridController : MonoBehaviour
{
	public static UnityEngine.Transform moveTarget;

	public void Start()
	{
		moveTarget = transform;
	}

	public void Update()
	{
	}
}
