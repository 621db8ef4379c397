using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	// The game's number of players, gaia included, and without gaia.
	int cNumberPlayers;
	int cNumberNonGaiaPlayers;
	// A Repeatable quest's nugget islands; Main lowers the count to 1 otherwise.
	int m_NuggetIslandCount = 3;
	int m_CurrentNuggetIsland = 1;
	int m_NuggetCount = 0;
	int m_HeightBlendDefault = 1;
	// The enemy players: the two with markets, and the pirate fleet.
	int m_EnemyPlayer01 = 2;
	int m_EnemyPlayer02 = 4;
	int m_EnemyPlayer03 = 5;
	int m_LegendaryTowerCount = 4;
	int m_RepeatableTriremeCount = 2;
	int m_RepeatableFireshipCount = 1;
	// Trigger location strings of the patrols' routes and spawn points.
	List<string> m_PatrolLocList;
	List<string> m_IslandLocList01;
	List<string> m_IslandLocList02;
	List<string> m_SpawnLocList;
	// The terrain set, chosen by GetTerrain.
	string waterType;
	string baseMix;
	string forestType;
	string stragglerTreeType;
	string fishType;
	string huntableType;
	string predatorType;
	string dangerousType;
	string region;
	int suggestedPredatorNum;
	int suggestedDangerousTypeNum;

	void UtilsGT_PreInit()
	{
		cNumberPlayers = RandomMap.NumberPlayers;
		// Player 0 is gaia, so the players are 1 to cNumberPlayers - 1; 6 players give players 1
		// to 5.
		cNumberNonGaiaPlayers = cNumberPlayers - 1;
	}

	void UtilsGT_Init()
	{
		// These lists start empty for each game, so this must run before any location is added to
		// them.
		m_PatrolLocList = new List<string>();
		m_IslandLocList01 = new List<string>();
		m_IslandLocList02 = new List<string>();
		m_SpawnLocList = new List<string>();
	}

	void GetTerrain(string terrainSet)
	{
		// Only this name sets the terrain; any other leaves the strings null and the suggested
		// counts 0.
		if (terrainSet == "Greek Rocky")
		{
			waterType = "Greek_Sea";
			baseMix = "Greek_Rocky";
			forestType = "Greek_Forest";
			stragglerTreeType = "Tree_Olive";
			fishType = "Resource_Fish";
			huntableType = "Resource_Deer";
			predatorType = "Predator_Lion";
			dangerousType = "Dangerous_Bear";
			region = "Greek_Grass";
			suggestedPredatorNum = 3;
			suggestedDangerousTypeNum = 2;
		}
	}

	// Builds an area around each player's start.
	void CreatePlayerAreas(Class playerClass, int tiles, bool obeyWorldCircle)
	{
		// Starts at 1 to skip gaia.
		for (int player = 1; player <= cNumberNonGaiaPlayers; player++)
		{
			float x, z;
			// A player with no start location gets no area.
			if (!RandomMap.GetPlayerLocation(player, out x, out z))
			{
				continue;
			}
			Area playerArea = new Area("player area " + player);
			// Equal minimum and maximum fix the area at the given number of tiles.
			playerArea.SetSize(RandomMap.AreaTilesToFraction(tiles), RandomMap.AreaTilesToFraction(tiles));
			playerArea.SetLocation(x, z);
			playerArea.AddToClass(playerClass);
			playerArea.SetObeyWorldCircleConstraint(obeyWorldCircle);
			playerArea.Build();
		}
	}

	// The game gives the nugget its treasure and its guardians.
	void GenerateNuggetAtLoc(Class nuggetClass, float x, float z)
	{
		// The count gives each nugget its own name, Nugget_1, Nugget_2 and so on, within one
		// RMScript.
		m_NuggetCount = m_NuggetCount + 1;
		ObjectDef nugget = new ObjectDef("Nugget_" + m_NuggetCount);
		nugget.AddItem("Nugget", 1, 0.0f);
		nugget.AddToClass(nuggetClass);
		// Player 0 owns the nugget, so it belongs to gaia.
		nugget.PlaceAtLoc(0, x, z, 1);
	}
}
