/*
 * Logs the name of whatever the chip collides with.
 */
using System;
using UnityEngine;

[Serializable]
public class moveChip : MonoBehaviour
{
	public bool blueOrRed = true;

	public void Update()
	{
	}

	public void OnCollisionEnter(Collision theCollision)
	{
		print(theCollision.gameObject.name);
	}
}
