// Does the Unity host's part: a scene's objects built in code, the engine's messages, the mouse from
// standard input, contacts in place of the physics engine and lines in place of the renderer.
using System;
using System.Collections.Generic;
using UnityEngine;

public class board
{
	/// <summary>
	/// All 81 objects in creation order, which is the order every Send reaches them.
	/// </summary>
	public List<GameObject> objects = new List<GameObject>();
	/// <summary>
	/// Only the 16 chips, whose pairs are checked for contact each frame.
	/// </summary>
	List<GameObject> chips = new List<GameObject>();
	/// <summary>
	/// Ordered pairs of chip names, such as "blue0 red0", that were closer than 1 on the last
	/// check.
	/// </summary>
	HashSet<string> contacts = new HashSet<string>();
	/// <summary>
	/// The last line printed for each object, so a frame prints only objects whose line changed.
	/// </summary>
	Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

	public static board Build()
	{
		board b = new board();
		// The controller is added first, so in each Send it gets the message before any chip or
		// square.
		GameObject controller = b.Add("controller", 0f, 0f, 0f);
		controller.AddComponent<gameStateController>();
		controller.AddComponent<gameGridController>();
		blueChipManager blue = controller.AddComponent<blueChipManager>();
		redChipManager red = controller.AddComponent<redChipManager>();
		blue.blueChips = new Transform[8];
		red.redChips = new Transform[8];
		for (int i = 0; i < 16; i++)
		{
			bool isRed = i >= 8;
			// i 0–7 make blue chips and i 8–15 red ones, named by i % 8; for example i = 11 gives
			// "red3" at index 3.
			GameObject chip = b.Add((isRed ? "red" : "blue") + i % 8, 0f, 0.5f, 0f);
			chipClicker clicker = chip.AddComponent<chipClicker>();
			clicker.blueOrRed = isRed;
			clicker.chipNumber = i % 8;
			chip.AddComponent<moveChip>().blueOrRed = isRed;
			chip.renderer.material.color = isRed ? new Color(1f, 0f, 0f) : new Color(0f, 0f, 1f);
			(isRed ? red.redChips : blue.blueChips)[i % 8] = chip.transform;
			b.chips.Add(chip);
		}
		for (int i = 0; i < 64; i++)
		{
			// A square is white when its file and rank indices have an odd sum; a1, at 0 and 0, is
			// black.
			bool white = (i % 8 + i / 8) % 2 == 1;
			// For example i = 10 gives file 'c' and rank 2, so the name is "c2", at x 2 − 3.5 =
			// −1.5 and z 1 − 3.5 = −2.5.
			GameObject square = b.Add("" + (char)('a' + i % 8) + (i / 8 + 1), i % 8 - 3.5f, 0f, i / 8 - 3.5f);
			square.AddComponent<gridClicker>().blackOrWhite = white;
			square.renderer.material.color = white ? new Color(1f, 1f, 1f) : new Color(0f, 0f, 0f);
		}
		// Main and then Start go out only after all 81 objects exist.
		b.Send("Main");
		b.Send("Start");
		return b;
	}

	GameObject Add(string name, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		objects.Add(o);
		return o;
	}

	/// <summary>
	/// The first object with that name wins; no match gives null.
	/// </summary>
	public GameObject Find(string name) => objects.Find(o => o.name == name);

	void Send(string message)
	{
		foreach (GameObject o in objects)
		{
			o.SendMessage(message);
		}
	}

	public void Frame()
	{
		Send("Update");
		foreach (GameObject a in chips)
		{
			foreach (GameObject other in chips)
			{
				string pair = a.name + " " + other.name;
				// A pair is dropped when the two chips are apart or are the same chip, so a later
				// approach sends the message again.
				if (a == other || Vector3.Distance(a.transform.position, other.transform.position) >= 1f)
				{
					contacts.Remove(pair);
				}
				else if (contacts.Add(pair))
				{
					// The message goes only when the pair is new, once per approach. Since pairs
					// are ordered, each chip of a touching pair gets its own message.
					a.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
				}
			}
		}
		foreach (GameObject o in objects)
		{
			string line = o.name + " " + o.transform.position + " " + o.renderer.material.color;
			// The first frame prints all 81 lines.
			if (!shown.TryGetValue(o, out string last) || last != line)
			{
				Console.WriteLine(shown[o] = line);
			}
		}
	}

	// One line of input: enter, exit or click and an object's name; then a frame runs.
	public void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// verb stays -1 unless the line has exactly two words and the first is enter, exit or
		// click.
		int verb = words.Length == 2 ? Array.IndexOf(new[] { "enter", "exit", "click" }, words[0]) : -1;
		GameObject target = verb < 0 ? null : Find(words[1]);
		if (target == null)
		{
			Console.WriteLine("usage: enter|exit|click NAME, where NAME is blue0..blue7, red0..red7 or a square a1..h8");
			return;
		}
		// The verb's index picks the matching mouse message.
		target.SendMessage(new[] { "OnMouseEnter", "OnMouseExit", "OnMouseUp" }[verb]);
		Frame();
	}

	static void Main()
	{
		board b = Build();
		b.Frame();
		string line;
		// ReadLine gives null at end of input, which ends the program.
		while ((line = Console.ReadLine()) != null)
		{
			b.Command(line);
		}
	}
}
