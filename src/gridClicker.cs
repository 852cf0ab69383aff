/*
 * Lets a grid square be highlighted and clicked as the move target once the side to move has a
 * selected chip.
 */
using System;
using UnityEngine;

[Serializable]
public class gridClicker : MonoBehaviour
{
	public bool blackOrWhite = true;

	public Color baseColorWhite;

	public Color baseColorBlack;

	public Color highlightedColor;

	public void OnMouseEnter()
	{
		// Same test as in OnMouseUp: red's turn with a red chip chosen, or blue's turn with a blue
		// one.
		if (gameStateController.blueOrRedTurn && !(redChipManager.selectedRedChip == -1) || !gameStateController.blueOrRedTurn && !(blueChipManager.selectedBlueChip == -1))
		{
			renderer.material.color = highlightedColor;
		}
	}

	public void OnMouseExit()
	{
		if (blackOrWhite)
		{
			renderer.material.color = baseColorWhite;
		}
		else
		{
			renderer.material.color = baseColorBlack;
		}
	}

	public void OnMouseUp()
	{
		if (gameStateController.blueOrRedTurn && !(redChipManager.selectedRedChip == -1) || !gameStateController.blueOrRedTurn && !(blueChipManager.selectedBlueChip == -1))
		{
			gameGridController.moveTarget = transform;
			// Clearing doneMoving is the signal the chip manager's Update waits for before moving.
			gameStateController.doneMoving = false;
		}
	}

	public void Main()
	{
		baseColorWhite = new UnityEngine.Color(1.0f, 1.0f, 1.0f);
		baseColorBlack = new UnityEngine.Color(0.0f, 0.0f, 0.0f);
		highlightedColor = new UnityEngine.Color(1.0f, 1.0f, 0.0f);
	}
}
