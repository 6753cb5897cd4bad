// The start: dotnet run --project example -- LEVEL [BRICKS] [name=value ...], then one command a line
// (frames N, key escape, press X Y [FINGERS], move X Y, release, click X Y, focus off, timelapse, speedup).
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	static void Main(string[] args)
	{
		Level level = Level.Start(args);
		Console.Write(level.Screen());
		string line;
		while (!level.atMenu && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0)
				continue;
			Console.WriteLine("> " + line);
			level.Run(line);
			Console.Write(level.Screen());
		}
		if (level.atMenu)
			Console.WriteLine("level 0, the menu, is not in these files: the run ends");
		foreach (var pref in Engine.prefs.OrderBy(p => p.Key))
			Console.WriteLine(pref.Key + "=" + pref.Value);
	}
}
