// Stand-in for the game's part, which can't be had here: it sets the quest's variables, hands in
// the quest's external objects, creates RMScript and calls Main(). The engine's lines are its output.
using System;

public static class Game
{
	public static void Main(string[] args)
	{
		Setup(args);
		new RMScript().Main();
	}

	// Begins a game from name=value arguments: mapSize, IsREPEAT, IsLEGENDARY and seed.
	public static void Setup(params string[] args)
	{
		int seed = Environment.TickCount;
		foreach (string arg in args)
		{
			string[] pair = arg.Split('=', 2);
			if (pair[0] == "seed")
			{
				seed = int.Parse(pair[1]);
			}
		}
		RandomMap.NewGame(seed);
		foreach (string arg in args)
		{
			string[] pair = arg.Split('=', 2);
			if (pair[0] == "IsREPEAT" || pair[0] == "IsLEGENDARY")
			{
				RandomMap.VariableSet(pair[0], bool.Parse(pair[1]));
			}
			else if (pair[0] == "mapSize")
			{
				RandomMap.VariableSet(pair[0], pair[1]);
			}
		}
		// The buildings that a Legendary quest strengthens.
		RandomMap.AddExternalObject("Eg_Bldg_TownCenter", 2, 1, "Quest_Area_A");
		RandomMap.AddExternalObject("Eg_Bldg_Fortress", 2, 1, "Quest_Area_A");
		RandomMap.AddExternalObject("Eg_Bldg_TownCenter", 4, 1, "Quest_Area_B");
		RandomMap.AddExternalObject("Eg_Bldg_Fortress", 4, 1, "Quest_Area_B");
	}
}
