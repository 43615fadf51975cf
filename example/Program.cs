// Starts the game: plays one story level, reading standard input a line at a time as the keyboard,
// the physics and the screen would deliver it, and printing one line of state after each.
//   right | left      press that arrow key          release        let the arrow keys go
//   touch NAME        Santa and NAME touch          click NAME METHOD [ARG]   a button press, hidden objects too
//   wait S            run S seconds of frames; the program ends with its input or when the game quits
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Level.Open();
		Engine.Frame();
		Console.WriteLine(Status());
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			Console.WriteLine(Handle(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) ?? Status());
	}

	// Carries out one line; returns a report when it is skipped.
	private static string Handle(string[] words)
	{
		string command = words.Length > 0 ? words[0] : "";
		if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && seconds > 0)
		{
			Engine.Run(seconds);
			return null;
		}
		if (command == "right" || command == "left")
			Engine.PressKey(command == "right" ? KeyCode.RightArrow : KeyCode.LeftArrow);
		else if (command == "release")
		{
			Engine.ReleaseKey(KeyCode.RightArrow);
			Engine.ReleaseKey(KeyCode.LeftArrow);
		}
		else if (command == "touch" && words.Length == 2)
		{
			GameObject target = GameObject.Find(words[1]), santa = GameObject.Find("Santa");
			if (target == null || santa == null) return "skipped: no active object named " + (target == null ? words[1] : "Santa");
			if (target.GetComponent<Collider2D>() == null) return "skipped: " + words[1] + " has no collider";
			Level.Touch(santa, target);
		}
		else if (command == "click" && words.Length >= 3)
		{
			// A button holds its target, so the pressed object may be hidden.
			GameObject target = UnityEngine.Object.FindObjectsOfType<Transform>(true).Select(t => t.gameObject).FirstOrDefault(go => go.name == words[1]);
			if (target == null) return "skipped: no object named " + words[1];
			if (!Level.Click(target, words[2], words.Skip(3).ToArray())) return "skipped: " + words[1] + " has no method " + words[2];
		}
		else return "skipped: unknown line '" + string.Join(" ", words) + "'";
		Engine.Frame();
		return null;
	}

	private static string Status()
	{
		GameObject santa = GameObject.Find("Santa");
		SaveData save = GameObject.FindGameObjectWithTag("Save")?.GetComponent<SaveData>();
		string text = string.Format(CultureInfo.InvariantCulture, "t={0:F2}", Time.time);
		if (santa != null && santa.GetComponent<PlayerView>() is PlayerView view)
			text += string.Format(CultureInfo.InvariantCulture, " speed={0} vector={1} position={2} dead={3}",
				view.speed, view.delta, santa.GetComponent<IsoTransform>().Position, santa.GetComponent<Animator>().GetBool("isDead") ? "yes" : "no");
		else
			text += " scene=" + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
		if (save != null)
			text += string.Format(" sword={0} shield={1} score={2} coins={3}", save.DurabilitySwordINT, save.DurabilityShieldINT, save.ScorePointsINT, save.CoinsINT);
		return text;
	}
}
