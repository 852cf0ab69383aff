/*
 * Colours one chip by hover and selection and, on release, records it as its side's selected chip
 * in the static field its manager reads. A blueOrRed value of true marks a red chip, matching
 * blueOrRedTurn true meaning red's turn.
 */
using System;
using UnityEngine;

[Serializable]
public class chipClicker : MonoBehaviour
{
	public bool blueOrRed = true;

	public int chipNumber = 0;

	public bool isHighlighted = false;

	public Color baseColorRed;

	public Color baseColorBlue;

	public Color highlightedColor;

	public Color clickedColor;

	public void Update()
	{
		// Off turn, the chip shows its base colour; on turn, a selected chip shows clickedColor
		// and a hovered one keeps the highlight.
		if (gameStateController.blueOrRedTurn == blueOrRed)
		{
			if (blueOrRed)
			{
				if (redChipManager.selectedRedChip == chipNumber)
				{
					renderer.material.color = clickedColor;
				}
				else
				{
					if (!isHighlighted)
					{
						renderer.material.color = baseColorRed;
					}
				}
			}
			else
			{
				if (blueChipManager.selectedBlueChip == chipNumber)
				{
					renderer.material.color = clickedColor;
				}
				else
				{
					if (!isHighlighted)
					{
						renderer.material.color = baseColorBlue;
					}
				}
			}
		}
		else
		{
			if (blueOrRed)
			{
				renderer.material.color = baseColorRed;
			}
			else
			{
				renderer.material.color = baseColorBlue;
			}
		}
	}

	public void OnMouseEnter()
	{
		renderer.material.color = highlightedColor;
		isHighlighted = true;
	}

	public void OnMouseExit()
	{
		isHighlighted = false;
		if (blueOrRed)
		{
			renderer.material.color = baseColorRed;
		}
		else
		{
			renderer.material.color = baseColorBlue;
		}
	}

	public void OnMouseUp()
	{
		// Selection is stored whichever side is to move; the manager acts on it only on its own
		// turn.
		if (blueOrRed)
		{
			redChipManager.selectedRedChip = chipNumber;
		}
		else
		{
			blueChipManager.selectedBlueChip = chipNumber;
		}
	}

	public void Main()
	{
		baseColorRed = new UnityEngine.Color(1.0f, 0.0f, 0.0f);
		baseColorBlue = new UnityEngine.Color(0.0f, 0.0f, 1.0f);
		highlightedColor = new UnityEngine.Color(0.7f, 0.7f, 0.0f);
		clickedColor = new UnityEngine.Color(1.0f, 1.0f, 0.0f);
	}
}
