using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Play;
using UnityEngine;
using Xunit;

// The stand-in is one shared world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scenes
{
	// What the last play left in PlayerPrefs.txt.
	public static string Saved;

	// Plays a scene text as `play` does, with these saved prefs ("key kind value" lines) and none else.
	public static string Run(string scene, params string[] saved)
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		File.WriteAllLines(PlayerPrefs.path, saved.Select(s => s.Replace(' ', '\t')));
		StringWriter output = new StringWriter();
		try { ScenePlayer.Run(scene, output); }
		finally
		{
			Saved = File.Exists(PlayerPrefs.path) ? File.ReadAllText(PlayerPrefs.path) : "";
			File.Delete(PlayerPrefs.path);
		}
		return output.ToString();
	}

	// The numbers of a shown vector, e.g. "Cam Transform.position = (1.00, 2.00, 3.00)".
	public static float[] Vector(string output, string shown)
	{
		string line = output.Split('\n').First(l => l.StartsWith(shown + " = "));
		return line.Substring(shown.Length + 3).Trim('(', ')', '\r').Split(", ").Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
	}
}
