/*
 * Scatters the red chips and, on red's turn, moves the selected red chip toward the chosen square
 * and returns the turn to blue.
 */
using System;
using UnityEngine;

[Serializable]
public class redChipManager : MonoBehaviour
{
	public static int selectedRedChip = -1;
	public Transform[] redChips;

	public void Start()
	{
		// Needs at least eight entries in redChips; z lands between 2.5 and 3.5, opposite the blue
		// side.
		for (int i = 0; i < 8; i++)
		{
			float randomCoordinate = UnityEngine.Random.value * 7 - 3.5f;
			Vector3 position = redChips[i].position;
			position.x = randomCoordinate;
			redChips[i].position = position;
			randomCoordinate = UnityEngine.Random.value + 2.5f;
			position = redChips[i].position;
			position.z = randomCoordinate;
			redChips[i].position = position;
		}
	}

	public void Update()
	{
		// Only the side whose turn it is moves a chip.
		if (!gameStateController.blueOrRedTurn)
		{
			return;
		}
		if (!(selectedRedChip == -1) && !gameStateController.doneMoving)
		{
			redChips[selectedRedChip].position = UnityEngine.Vector3.Lerp(redChips[selectedRedChip].position, gameGridController.moveTarget.position, 1.414f / UnityEngine.Vector3.Distance(redChips[selectedRedChip].position, gameGridController.moveTarget.position));
			// Setting doneMoving and clearing both selections makes the move happen once per
			// click.
			gameStateController.doneMoving = true;
			selectedRedChip = -1;
			blueChipManager.selectedBlueChip = -1;
			gameStateController.blueOrRedTurn = !gameStateController.blueOrRedTurn;
		}
	}
}
