/*
 * Holds the shared turn flag, false for blue, and the movement flag.
 */
using System;
using UnityEngine;

[Serializable]
public class gameStateController : MonoBehaviour
{
	public static bool blueOrRedTurn;

	public static bool doneMoving;

	public void Start()
	{
		blueOrRedTurn = false;
		doneMoving = true;
	}
}
