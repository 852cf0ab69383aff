/*
 * Scatters the blue chips at start and, on blue's turn, moves the clicked blue chip one step
 * toward the clicked grid square, then passes the turn to red through shared static state.
 */
using System;
using UnityEngine;

[Serializable]
public class blueChipManager : MonoBehaviour
{
	public static int selectedBlueChip = -1;
	public Transform[] blueChips;

	public void Start()
	{
		for (int i = 0; i < 8; i++)
		{
			// Random.value lies in 0..1, so x lands between -3.5 and 3.5, and z (set below)
			// between -3.5 and -2.5.
			float randomCoordinate = UnityEngine.Random.value * 7 - 3.5f;
			Vector3 position = blueChips[i].position;
			position.x = randomCoordinate;
			blueChips[i].position = position;
			randomCoordinate = -UnityEngine.Random.value - 2.5f;
			position = blueChips[i].position;
			position.z = randomCoordinate;
			blueChips[i].position = position;
		}
	}

	public void Update()
	{
		// Only the side whose turn it is moves a chip.
		if (gameStateController.blueOrRedTurn)
		{
			return;
		}
		if (!(selectedBlueChip == -1) && !gameStateController.doneMoving)
		{
			// Lerp clamps t at 1, so a chip 4 units away moves about 1.414 units, and one within
			// 1.414 lands on the square.
			blueChips[selectedBlueChip].position = UnityEngine.Vector3.Lerp(blueChips[selectedBlueChip].position, gameGridController.moveTarget.position, 1.414f / UnityEngine.Vector3.Distance(blueChips[selectedBlueChip].position, gameGridController.moveTarget.position));
			gameStateController.doneMoving = true;
			redChipManager.selectedRedChip = -1;
			selectedBlueChip = -1;
			gameStateController.blueOrRedTurn = !gameStateController.blueOrRedTurn;
		}
	}
}
