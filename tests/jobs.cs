using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests stay in one class, each on a new board.
public class jobs
{
	board b;

	public jobs()
	{
		// These statics outlive a board, so they are set back to -1 before Build sends Main and
		// Start.
		blueChipManager.selectedBlueChip = -1;
		redChipManager.selectedRedChip = -1;
		b = board.Build();
		b.Frame();
	}

	/// <summary>
	/// Find gives null for an unknown name, so a mistyped name here fails with a
	/// NullReferenceException instead of an assertion.
	/// </summary>
	Color ColorOf(string name) => b.Find(name).renderer.material.color;

	Vector3 PositionOf(string name) => b.Find(name).transform.position;

	[Fact]
	public void StartScattersChipsOnTheirEndsWithBlueToMove()
	{
		for (int i = 0; i < 8; i++)
		{
			Vector3 blue = PositionOf("blue" + i), red = PositionOf("red" + i);
			Assert.InRange(blue.x, -3.5f, 3.5f);
			Assert.InRange(blue.z, -3.5f, -2.5f);
			Assert.InRange(red.x, -3.5f, 3.5f);
			Assert.InRange(red.z, 2.5f, 3.5f);
		}
		Assert.False(gameStateController.blueOrRedTurn);
		Assert.True(gameStateController.doneMoving);
	}

	[Fact]
	public void HoverHighlightsOnlyTheSideToMove()
	{
		b.Command("enter blue0");
		b.Command("enter red0");
		// Blue moves first, so only blue0 takes the hover colour; red0 keeps its red.
		Assert.Equal(new Color(0.7f, 0.7f, 0f), ColorOf("blue0"));
		Assert.Equal(new Color(1f, 0f, 0f), ColorOf("red0"));
		b.Command("exit blue0");
		Assert.Equal(new Color(0f, 0f, 1f), ColorOf("blue0"));
	}

	[Fact]
	public void ClickSelectsAChip()
	{
		b.Command("click blue3");
		Assert.Equal(3, blueChipManager.selectedBlueChip);
		Assert.Equal(new Color(1f, 1f, 0f), ColorOf("blue3"));
	}

	[Fact]
	public void SquareHighlightsOnlyWithAChipSelected()
	{
		b.Command("enter a1");
		// a1 has file and rank index 0 and 0, an even sum, so it was built black.
		Assert.Equal(new Color(0f, 0f, 0f), ColorOf("a1"));
		b.Command("click blue0");
		b.Command("enter a1");
		Assert.Equal(new Color(1f, 1f, 0f), ColorOf("a1"));
		b.Command("exit a1");
		Assert.Equal(new Color(0f, 0f, 0f), ColorOf("a1"));
	}

	[Fact]
	public void ClickOnASquareStepsTheSelectedChipAndPassesTheTurn()
	{
		Vector3 before = PositionOf("blue0");
		// With no chip selected, clicking a square leaves the chip where it was and the turn with
		// blue.
		b.Command("click e4");
		Assert.Equal(before, PositionOf("blue0"));
		Assert.False(gameStateController.blueOrRedTurn);
		b.Command("click red0");
		b.Command("click blue0");
		b.Command("click e4");
		// 1.414 is about √2, one diagonal step across a one-unit square.
		Assert.Equal(1.414f, Vector3.Distance(before, PositionOf("blue0")), 3);
		Assert.True(gameStateController.blueOrRedTurn);
		Assert.Equal(-1, blueChipManager.selectedBlueChip);
		Assert.Equal(-1, redChipManager.selectedRedChip);
		// Here red1 is put at x 0.5, z 0. The square e4 was built at x 4 − 3.5 = 0.5, z 3 − 3.5 =
		// 0.5.
		b.Find("red1").transform.position = new Vector3(0.5f, 0.5f, 0f);
		Vector3 blue1 = PositionOf("blue1");
		b.Command("click blue1");
		b.Command("click red1");
		b.Command("click e4");
		// With red to move, clicking blue1 selects nothing, so blue1 stays where it was and red1
		// is the chip that reaches e4.
		Assert.Equal(blue1, PositionOf("blue1"));
		Assert.Equal(PositionOf("e4"), PositionOf("red1"));
		Assert.False(gameStateController.blueOrRedTurn);
	}

	[Fact]
	public void ChipsInContactPrintEachOtherOnce()
	{
		for (int i = 0; i < 16; i++)
		{
			// Chips go 2 units apart along x, so no pair is closer than 1 and the contact set
			// empties before capture starts.
			b.Find((i < 8 ? "blue" : "red") + i % 8).transform.position = new Vector3(i * 2f, 0.5f, 0f);
		}
		b.Frame();
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// red0 at x 0.5 and blue0 at x 0 are 0.5 apart, under the distance of 1 that counts as
		// contact.
		b.Find("red0").transform.position = new Vector3(0.5f, 0.5f, 0f);
		b.Frame();
		// On the second frame the pair is still in the contact set, so no new OnCollisionEnter is
		// sent.
		b.Frame();
		// Every status line board prints has spaces, so only lines without a space are kept. blue0
		// comes before red0 in the chip list, so blue0 gets its message first, with red0 as the
		// other object.
		Assert.Equal(new[] { "red0", "blue0" }, Array.FindAll(output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries), l => !l.Contains(' ')));
	}

	[Fact]
	public void MistypedLinePrintsUsageAndSendsNothing()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// blue9 names no object and clik is no verb. Command returns before Frame on each of them,
		// so the output is exactly these two usage lines.
		b.Command("click blue9");
		b.Command("clik blue0");
		Assert.StartsWith("usage:", output.ToString());
		Assert.Equal(2, output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
		Assert.Equal(-1, blueChipManager.selectedBlueChip);
	}
}
