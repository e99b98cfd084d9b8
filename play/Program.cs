/*
 * Plays the scene file named by the sole argument, exiting with 2 on bad usage, 1 after printing a
 * scene error, and 0 otherwise.
 */
using System;
using System.IO;

namespace Play
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: dotnet run --project play -- FILE");
				return 2;
			}
			try
			{
				ScenePlayer.Run(File.ReadAllText(args[0]), Console.Out);
				return 0;
			}
			catch (SceneError e)
			{
				Console.Error.WriteLine(args[0] + ": " + e.Message);
				return 1;
			}
		}
	}
}
