public partial class RMScript : RandomMap
{
	public override void Main()
	{
// #=====================================================================
// #	Find out if there's to be a Nugget Island in the game, and set
// #	the number of islands accordingly
// #=====================================================================
		UtilsGT_PreInit();
		RandomMap.SetStatusText("", 0.01f);
		// Both flags come from game variables and default to false when unset. IsREPEAT controls
		// whether nugget islands get enemy ships and whether patrols are scheduled. IsLEGENDARY
		// switches the quest areas from nuggets to enemy buildings and turns on the enemy buffs
		// near the end of Main.
		bool IsREPEAT = (bool)RandomMap.VariableGet("IsREPEAT", false);
		bool IsLEGENDARY = (bool)RandomMap.VariableGet("IsLEGENDARY", false);
		if (!IsREPEAT)
		{
			// The small-island loop treats each new island as a nugget island while
			// m_CurrentNuggetIsland is at or below this count. In a repeatable game the field
			// keeps whatever value it already had.
			m_NuggetIslandCount = 1;
		}
		// Player spawn area size tuning
		string mapSize = (string)RandomMap.VariableGet("mapSize", "Standard");
		// numPlayers is a size tier, not the real player count. It decides whether the north and
		// cape islands exist and scales the predator, bear and fish counts. The Standard defaults
		// are a 600-tile map, island scale 0.8 and tier 2. Small gives 500/1.0/1, and Large gives
		// 800/0.65/4.
		int bitmapTileSize = 600;
		int numPlayers = 2;
		float islandSizeScale = 0.8f;
		// The comparison ignores case, so "small" and "SMALL" also select the Small tier. Any
		// value other than Small or Large keeps the Standard defaults.
		if (string.Compare(mapSize, "Small", true) == 0)
		{
			bitmapTileSize = 500;
			islandSizeScale = 1.0f;
			numPlayers = 1;
		}
		else
		{
			if (string.Compare(mapSize, "Large", true) == 0)
			{
				bitmapTileSize = 800;
				islandSizeScale = 0.65f;
				numPlayers = 4;
			}
		}
		// The map is always square. The terrain set and the water type come from GetTerrain before
		// the map is filled as water, so land only exists where Areas are built later.
		RandomMap.SetMapSize(bitmapTileSize, bitmapTileSize);
		GetTerrain("Greek Rocky");
		RandomMap.InitializeAsWater(waterType, 5.0f, 2.0f);
		RandomMap.SetWorldCircleConstraint(true);
		RandomMap.SetMapType("water");
		// randomize time of day for each instance of the map
		int time = RandomMap.RandInt(0, 2);
		if (time == 0)
		{
			RandomMap.SetLightingSet("Morning");
		}
		else
		{
			if (time == 1)
			{
				RandomMap.SetLightingSet("Noon");
			}
			else
			{
				RandomMap.SetLightingSet("Evening");
			}
		}
		RandomMap.SetStatusText("", 0.1f);
		Class playerClass = new Class("player");
		Class cliffClass = new Class("cliff");
		Class forestClass = new Class("forest");
		Class waterClass = new Class("Water");
		Class questTargetClass = new Class("questTargets");
		Class islandClass = new Class("Island");
		Class hillClass = new Class("hill");
		Class questAreaClass = new Class("Quest area");
		Class nuggetClass = new Class("nugget");
		// The constraint objects are only definitions here. Each is checked when a later Area or
		// ObjectDef that carries it is built or placed, so it sees only what has been placed
		// before that moment.
		ClassDistanceConstraint avoidAll = new ClassDistanceConstraint("avoid all", Class.All, 2f);
		TerrainDistanceConstraint avoidWater = new TerrainDistanceConstraint("avoid water", "Land", false, 3f);
		TerrainDistanceConstraint tertiaryOnLand = new TerrainDistanceConstraint("land constraint", "Land", true, 10f);
		TerrainDistanceConstraint smallOnLand = new TerrainDistanceConstraint("land constraint small", "Land", true, 2f);
		ClassDistanceConstraint avoidForest = new ClassDistanceConstraint("avoid forest", forestClass, 5f);
		ClassDistanceConstraint avoidNuggetAll = new ClassDistanceConstraint("avoid nugget", nuggetClass, 20f);
		ClassDistanceConstraint avoidPlayer = new ClassDistanceConstraint("keep away from the player", playerClass, 15f);
		ClassDistanceConstraint avoidPlayerFar = new ClassDistanceConstraint("keep away from the player far", playerClass, 30f);
		ClassDistanceConstraint avoidQuestTarget = new ClassDistanceConstraint("quest target constraint", questTargetClass, 5f);
		ClassDistanceConstraint avoidQuestTargetMed = new ClassDistanceConstraint("quest target constraint med", questTargetClass, 10f);
		ClassDistanceConstraint avoidQuestTargetFar = new ClassDistanceConstraint("quest target constraint far", questTargetClass, 30f);
		ClassDistanceConstraint avoidIslands = new ClassDistanceConstraint("avoid placed islands", islandClass, 85f);
		ClassDistanceConstraint avoidIslandsSmall = new ClassDistanceConstraint("avoid placed islands small", islandClass, 13f);
		ClassDistanceConstraint smallIslandAvoidLargeIslands = new ClassDistanceConstraint("small islands avoid large islands", islandClass, 70f);
		ClassDistanceConstraint smallIslandAvoidLargeIslands02 = new ClassDistanceConstraint("small islands avoid large islands 02", islandClass, 40f);
		ClassDistanceConstraint avoidCliffs = new ClassDistanceConstraint("avoid cliffs", cliffClass, 5f);
		ClassDistanceConstraint avoidQuestArea = new ClassDistanceConstraint("avoid placed quest areas", questAreaClass, 15f);
		TypeDistanceConstraint forestTypeContraint = new TypeDistanceConstraint("forest", "resource", 4f);
		ClassDistanceConstraint hillFromHill = new ClassDistanceConstraint("hill v hill", hillClass, 10f);
		ClassDistanceConstraint forestFromForest = new ClassDistanceConstraint("forest vs forest", forestClass, 40f);
		TypeDistanceConstraint goldFromGold = new TypeDistanceConstraint("gold vs gold", "MineGold", 75f);
		TypeDistanceConstraint stoneFromStone = new TypeDistanceConstraint("stone vs stone", "MineStone", 75f);
		TypeDistanceConstraint huntableFromHuntable = new TypeDistanceConstraint("deer vs deer", huntableType, 20f);
		TypeDistanceConstraint huntableFromGold = new TypeDistanceConstraint("deer vs gold", "gold", 5f);
		// A buffer distance is added on top of the 5-unit minimum. The tree constraint on the herd
		// area below gets the same treatment.
		huntableFromGold.SetBufferDistance(10.0f);
		TypeDistanceConstraint huntableFromStone = new TypeDistanceConstraint("deer vs stone", "stone", 5f);
		huntableFromStone.SetBufferDistance(10.0f);
		TypeDistanceConstraint huntableFromTree = new TypeDistanceConstraint("deer vs tree", "tree", 6f);
		huntableFromTree.SetBufferDistance(10.0f);
		TypeDistanceConstraint fishFromFish = new TypeDistanceConstraint("fish vs fish", "Resource_Fish", 30f);
		TypeDistanceConstraint predatorFromPredator = new TypeDistanceConstraint("predator vs predator", predatorType, 80f);
		ClassDistanceConstraint predatorFromForest = new ClassDistanceConstraint("predator vs forest", forestClass, 10f);
		TypeDistanceConstraint dangerousFromDangerous = new TypeDistanceConstraint("dangerous vs dangerous", dangerousType, 60f);
		ClassDistanceConstraint dangerousFromForest = new ClassDistanceConstraint("dangerous vs forest", forestClass, 10f);
// #=====================================================================
// #	Place a big island in the southwest and then place the players 
// #
// #=====================================================================
		RandomMap.SetStatusText("", 0.3f);
		// The island is scaled down on bigger maps: 0.18 × 0.8 = 0.144 on Standard, 0.18 on Small
		// and 0.117 on Large.
		float SOUTH_ISLAND_SIZE = 0.18f * islandSizeScale;
		Area southIsland = new Area("south island");
		southIsland.SetSize(SOUTH_ISLAND_SIZE, SOUTH_ISLAND_SIZE);
		southIsland.SetBaseHeight(4.0f);
		southIsland.SetMix(baseMix);
		// The segment runs diagonally across the southwest corner, from (0, 0.15) to (0.15, 0).
		// The island grows along that corner around its centre at (0.11, 0.11).
		southIsland.AddInfluenceSegment(0.0f, 0.15f, 0.15f, 0.0f);
		southIsland.SetLocation(0.11f, 0.11f);
		southIsland.SetMinBlobs(3);
		southIsland.SetMaxBlobs(5);
		southIsland.SetMinBlobDistance(5f);
		southIsland.SetMaxBlobDistance(15f);
		southIsland.SetCoherence(0.7f);
		southIsland.SetSmoothDistance(18);
		southIsland.SetHeightBlend(m_HeightBlendDefault);
		southIsland.AddToClass(islandClass);
		// avoidIslands keeps this island 85 units from earlier islandClass members. Because it is
		// built first, the north island and the random island are the ones pushed away from it.
		southIsland.AddConstraint(avoidIslands);
		// Ignoring the world circle lets the island fill the square corner, outside the circle
		// enabled earlier.
		southIsland.SetObeyWorldCircleConstraint(false);
		southIsland.Build();
		RandomMap.SetStatusText("", 0.32f);
		// The north island and the cape island exist only on Standard and Large, where the tier is
		// above 1. On Small, the random island is the only large island besides the south one.
		if (numPlayers > 1)
		{
			float NORTH_ISLAND_SIZE = 0.12f * islandSizeScale;
			Area northIsland = new Area("north island");
			northIsland.SetSize(NORTH_ISLAND_SIZE, NORTH_ISLAND_SIZE);
			northIsland.SetBaseHeight(4.0f);
			northIsland.SetMix(baseMix);
			// These two segments mirror the south island into the northeast corner, from (1, 0.85)
			// to (0.85, 1). The second segment stretches the island further along the top edge to
			// x = 0.65.
			northIsland.AddInfluenceSegment(1.0f, 0.85f, 0.85f, 1.0f);
			northIsland.AddInfluenceSegment(0.85f, 1.0f, 0.65f, 1.0f);
			northIsland.SetLocation(0.89f, 0.89f);
			northIsland.SetMinBlobs(3);
			northIsland.SetMaxBlobs(5);
			northIsland.SetMinBlobDistance(10f);
			northIsland.SetMaxBlobDistance(20f);
			northIsland.SetCoherence(0.7f);
			northIsland.SetSmoothDistance(18);
			northIsland.SetHeightBlend(m_HeightBlendDefault);
			northIsland.AddToClass(islandClass);
			northIsland.AddConstraint(avoidIslands);
			northIsland.SetObeyWorldCircleConstraint(false);
			northIsland.Build();
			float CAPE_COD_ISLAND_SIZE = 0.03f * islandSizeScale;
			Area capeCodIsland = new Area("capeCod island");
			capeCodIsland.SetSize(CAPE_COD_ISLAND_SIZE, CAPE_COD_ISLAND_SIZE);
			capeCodIsland.SetBaseHeight(4.0f);
			capeCodIsland.SetMix(baseMix);
			capeCodIsland.AddInfluenceSegment(0.59f, 0.8f, 1f, 0.99f);
			capeCodIsland.AddInfluenceSegment(0.57f, 0.8f, 1f, 0.76f);
			capeCodIsland.SetLocation(0.58f, 0.82f);
			capeCodIsland.SetCoherence(0.8f);
			capeCodIsland.SetSmoothDistance(18);
			capeCodIsland.SetHeightBlend(m_HeightBlendDefault);
			capeCodIsland.SetObeyWorldCircleConstraint(false);
			// The cape island is built without avoidIslands or islandClass. It may therefore touch
			// the north island, and later class constraints do not count it as an island.
			capeCodIsland.Build();
		}
// #=====================================================================
// #	Place the random island near the middle of the map
// #=====================================================================
		RandomMap.SetStatusText("", 0.35f);
		Area rndIsland = new Area("random island");
		// The size is a fixed 7000 tiles converted to a map fraction. On bigger maps it therefore
		// covers a smaller share of the map.
		rndIsland.SetSize(RandomMap.AreaTilesToFraction(7000), RandomMap.AreaTilesToFraction(7000));
		rndIsland.SetBaseHeight(4.0f);
		rndIsland.SetMix(baseMix);
		// The X and Y positions share one random offset, so the island moves along a diagonal
		// line. With offset 0 it sits at (0.4, 0.6), with offset 0.3 at (0.7, 0.45), and with
		// offset 0.2 at (0.6, 0.5).
		float randomIslandOffset = RandomMap.RandFloat(0f, 0.3f);
		float randomIslandX = 0.4f + randomIslandOffset;
		float randomIslandY = 0.6f - (randomIslandOffset / 2f);
		// Both segments end at the island centre. One reaches 0.15 west and the other 0.15 south,
		// so with centre (0.6, 0.5) they run from (0.45, 0.5) and from (0.6, 0.35).
		rndIsland.AddInfluenceSegment(randomIslandX - 0.15f, randomIslandY, randomIslandX, randomIslandY);
		rndIsland.AddInfluenceSegment(randomIslandX, randomIslandY - 0.15f, randomIslandX, randomIslandY);
		rndIsland.SetLocation(randomIslandX, randomIslandY);
		// When the island shares the map with the north island, it gets a rougher edge and wider
		// smoothing. On Small it is kept tighter and more regular.
		if (numPlayers > 1)
		{
			rndIsland.SetCoherence(0.7f);
			rndIsland.SetSmoothDistance(20);
		}
		else
		{
			rndIsland.SetCoherence(0.9f);
			rndIsland.SetSmoothDistance(5);
		}
		rndIsland.SetHeightBlend(m_HeightBlendDefault);
		rndIsland.AddToClass(islandClass);
		rndIsland.AddConstraint(avoidIslands);
		rndIsland.SetObeyWorldCircleConstraint(false);
		rndIsland.Build();
// #=====================================================================
// #	Generate Player Starts
// #=====================================================================
		RandomMap.SetStatusText("", 0.38f);
		// Players 1 and 3 are placed at fixed points on the south island. The two points are
		// mirror images across the diagonal, near the island's centre at (0.11, 0.11).
		RandomMap.SetPlacementTeam(0);
		RandomMap.PlacePlayer(1, 0.12f, 0.28f);
		RandomMap.PlacePlayer(3, 0.28f, 0.12f);
		// Player areas must exist before quest areas D and E, the small islands and the predators
		// are built. Those all carry avoidPlayer or avoidPlayerFar constraints against
		// playerClass.
		CreatePlayerAreas(playerClass, 100, false);
// #=====================================================================
// #	Place the quest areas, with enemy buildings in a Legendary game
// #	and a nugget otherwise.
// #=====================================================================
		RandomMap.SetStatusText("", 0.4f);
		// Quest area A starts at (0.81, 0.86). In a Legendary game it moves further into the
		// corner, to (0.90, 0.90). The chosen point is reused as the origin for the enemy market
		// and towers.
		float questAreaAX = 0.81f;
		float questAreaAY = 0.86f;
		if (IsLEGENDARY)
		{
			questAreaAX = 0.90f;
			questAreaAY = 0.90f;
		}
		Area questAreaA = new Area("Quest_Area_A");
		questAreaA.SetQuest(true);
		questAreaA.SetSize(RandomMap.AreaTilesToFraction(150), RandomMap.AreaTilesToFraction(150));
		questAreaA.SetLocation(questAreaAX, questAreaAY);
		questAreaA.SetCoherence(1.0f);
		questAreaA.AddToClass(questAreaClass);
		questAreaA.Build();
		if (IsLEGENDARY)
		{
			// Market
			ObjectDef player02_Market = new ObjectDef("P2Market");
			// The enemy market is placed around quest area A's centre, 30 to 60 units away from
			// it. Joining questTargetClass makes later islands, hills, forests and mines keep
			// clear of it.
			player02_Market.AddItem("Eg_Bldg_Market", 1, 0.0f);
			player02_Market.SetMinDistance(30f);
			player02_Market.SetMaxDistance(60f);
			player02_Market.AddToClass(questTargetClass);
			player02_Market.PlaceAtLoc(m_EnemyPlayer01, questAreaAX, questAreaAY, 1);
			// Towers
			ObjectDef player02_Towers = new ObjectDef("P2Towers");
			player02_Towers.AddItem("Eg_Bldg_GuardTower", 1, 0.0f);
			player02_Towers.SetMinDistance(30f);
			player02_Towers.SetMaxDistance(50f);
			player02_Towers.AddToClass(questTargetClass);
			// m_LegendaryTowerCount towers are placed in a tighter ring of 30 to 50 units around
			// the same centre.
			player02_Towers.PlaceAtLoc(m_EnemyPlayer01, questAreaAX, questAreaAY, m_LegendaryTowerCount);
		}
		else
		{
			// When the game is not Legendary, this nugget is placed only when the north island
			// exists. On Small, a nugget goes on the random island instead, after quest area B.
			if (numPlayers > 1)
			{
				GenerateNuggetAtLoc(nuggetClass, 0.90f, 0.90f);
			}
		}
		Area questAreaB = new Area("Quest_Area_B");
		questAreaB.SetQuest(true);
		questAreaB.SetSize(RandomMap.AreaTilesToFraction(150), RandomMap.AreaTilesToFraction(150));
		// Quest areas B and C share the random island's centre. B covers 150 tiles and C covers
		// 100.
		questAreaB.SetLocation(randomIslandX, randomIslandY);
		questAreaB.SetCoherence(1.0f);
		questAreaB.AddToClass(questAreaClass);
		questAreaB.Build();
		if (IsLEGENDARY)
		{
			// Market
			ObjectDef player04_Market = new ObjectDef("P4Market");
			player04_Market.AddItem("Eg_Bldg_Market", 1, 0.0f);
			player04_Market.SetMinDistance(30f);
			player04_Market.SetMaxDistance(60f);
			player04_Market.AddToClass(questTargetClass);
			// The second enemy player's market sits around the random island's centre. Its towers
			// use a wider 50–80 ring than those at quest area A.
			player04_Market.PlaceAtLoc(m_EnemyPlayer02, randomIslandX, randomIslandY, 1);
			// Towers
			ObjectDef player04_Towers = new ObjectDef("P4Towers");
			player04_Towers.AddItem("Eg_Bldg_GuardTower", 1, 0.0f);
			player04_Towers.SetMinDistance(50f);
			player04_Towers.SetMaxDistance(80f);
			player04_Towers.AddToClass(questTargetClass);
			player04_Towers.PlaceAtLoc(m_EnemyPlayer02, randomIslandX, randomIslandY, m_LegendaryTowerCount);
		}
		else
		{
			if (numPlayers <= 1)
			{
				// On Small the nugget is offset from the random island's centre. With centre (0.6,
				// 0.5) it lands at (0.63, 0.43).
				GenerateNuggetAtLoc(nuggetClass, randomIslandX + 0.03f, randomIslandY - 0.07f);
			}
		}
		Area questAreaC = new Area("Quest_Area_C");
		questAreaC.SetQuest(true);
		questAreaC.SetSize(RandomMap.AreaTilesToFraction(100), RandomMap.AreaTilesToFraction(100));
		questAreaC.SetLocation(randomIslandX, randomIslandY);
		questAreaC.SetCoherence(1.0f);
		questAreaC.AddToClass(questAreaClass);
		questAreaC.Build();
		// Quest areas D and E have no location. Their placement comes only from their constraints:
		// 13 units from islands and 15 from player areas. These areas later serve as patrol spawn
		// points.
		Area questAreaD = new Area("Quest_Area_D");
		questAreaD.SetQuest(true);
		questAreaD.SetSize(RandomMap.AreaTilesToFraction(100), RandomMap.AreaTilesToFraction(100));
		questAreaD.SetCoherence(1.0f);
		questAreaD.AddToClass(questAreaClass);
		questAreaD.AddConstraint(avoidIslandsSmall);
		questAreaD.AddConstraint(avoidPlayer);
		questAreaD.Build();
		Area questAreaE = new Area("Quest_Area_E");
		questAreaE.SetQuest(true);
		questAreaE.SetSize(RandomMap.AreaTilesToFraction(100), RandomMap.AreaTilesToFraction(100));
		questAreaE.SetCoherence(1.0f);
		questAreaE.AddToClass(questAreaClass);
		questAreaE.AddConstraint(avoidIslandsSmall);
		questAreaE.AddConstraint(avoidPlayer);
		questAreaE.Build();
		// Quest targets in quest areas A and B keep away from water.
		base.AddQuestTargetConstraint("Quest_Area_A", avoidWater);
		base.AddQuestTargetConstraint("Quest_Area_B", avoidWater);
// #	Place "External" quest targets in the marked quest areas
		RandomMap.SetStatusText("", 0.45f);
		// External quest targets are placed after every quest area exists and before the small
		// islands. This lets the islands avoid both the quest areas and the targets.
		PlaceExternalObjects(questTargetClass, 0.0f);
// #	Initialize Utility Modules
		UtilsGT_Init();
// #=====================================================================
// #	Place arbitrary islands. They must be placed before the forests, mines, and objects, because
// #	they constrain them. This includes the Nugget Islands.
// #=====================================================================
		RandomMap.SetStatusText("", 0.5f);
		int attempts = 0;
		float gridCenterX = 0.5f;
		float gridCenterZ = 0.5f;
		int numTries = 100;
		int num_Island01 = 0;
		int num_Island02 = 0;
		// The loop has 100 tries, not 100 islands. A try can be skipped by the bounds check or
		// rejected by the constraints, and islands with warnings switched off can fail silently.
		for (int i = 0; i < numTries; i++)
		{
			float minSize = 0.0f;
			float maxSize = RandomMap.AreaTilesToFraction(500);
////////////////////////////////////////////////////////////////////////////////////////////////
// #	While Nugget Islands are left to place, generate a Nugget Island.
////////////////////////////////////////////////////////////////////////////////////////////////
			if (m_CurrentNuggetIsland <= m_NuggetIslandCount)
			{
				minSize = 0.002f;
				maxSize = 0.004f;
			}
			Area island = new Area("small islands" + i);
			island.SetWarnFailure(false);
			island.SetSize(minSize, maxSize);
			island.SetBaseHeight(4.0f);
			island.SetMix(baseMix);
			// The default position is the map centre plus or minus 0.4 on each axis, so roughly
			// 0.1 to 0.9.
			float xLoc = gridCenterX + RandomMap.RandFloat(-0.4f, 0.4f);
			float zLoc = gridCenterZ + RandomMap.RandFloat(-0.4f, 0.4f);
			// The first nugget island goes in the northwest quadrant band (x 0.1–0.5, z 0.5–0.9).
			// The second goes in the southeast band (x 0.5–0.9, z 0.1–0.5), and the third near
			// (0.75, 0.65) ± 0.1. Any later nugget island keeps the general random position.
			if (m_CurrentNuggetIsland <= m_NuggetIslandCount)
			{
				if (m_CurrentNuggetIsland == 1)
				{
					xLoc = 0.30f + RandomMap.RandFloat(-0.20f, 0.20f);
					zLoc = 0.70f + RandomMap.RandFloat(-0.20f, 0.20f);
				}
				else
				{
					if (m_CurrentNuggetIsland == 2)
					{
						xLoc = 0.70f + RandomMap.RandFloat(-0.20f, 0.20f);
						zLoc = 0.30f + RandomMap.RandFloat(-0.20f, 0.20f);
					}
					else
					{
						if (m_CurrentNuggetIsland == 3)
						{
							xLoc = 0.75f + RandomMap.RandFloat(-0.1f, 0.1f);
							zLoc = 0.65f + RandomMap.RandFloat(-0.1f, 0.1f);
						}
					}
				}
			}
			// Points near the south island's corner are shifted diagonally out of it. For example,
			// (0.15, 0.25) becomes (0.45, 0.55).
			if (xLoc < 0.3f && zLoc < 0.3f)
			{
				xLoc = xLoc + 0.3f;
				zLoc = zLoc + 0.3f;
			}
			// Points outside 0.1–0.9 on either axis are dropped. The try still counts against the
			// 100.
			if (xLoc > 0.9f || xLoc < 0.1f || zLoc > 0.9f || zLoc < 0.1f)
			{
				continue;
			}
			island.SetLocation(xLoc, zLoc);
			// Nugget islands get a tight, regular edge with minimal smoothing. Other islands are
			// looser and more irregular.
			if (m_CurrentNuggetIsland <= m_NuggetIslandCount)
			{
				island.SetSmoothDistance(1);
				island.SetCoherence(0.9f);
			}
			else
			{
				island.SetSmoothDistance(5);
				island.SetCoherence(0.5f);
			}
			island.SetHeightBlend(m_HeightBlendDefault);
			island.AddToClass(islandClass);
			island.AddConstraint(avoidAll);
			// The larger gap from big islands, 70 units rather than 40, is used when the north
			// island exists. On Small, islands can sit closer to the south island and the random
			// island.
			if (numPlayers > 1)
			{
				island.AddConstraint(smallIslandAvoidLargeIslands);
			}
			else
			{
				island.AddConstraint(smallIslandAvoidLargeIslands02);
			}
			island.AddConstraint(avoidIslandsSmall);
			island.AddConstraint(avoidQuestArea);
			island.AddConstraint(avoidQuestTarget);
			island.AddConstraint(avoidPlayer);
			// Build's result decides everything below it. A rejected island adds no nugget, no
			// ships and no patrol location.
			if (island.Build())
			{
				if (m_CurrentNuggetIsland <= m_NuggetIslandCount)
				{
					GenerateNuggetAtLoc(nuggetClass, xLoc, zLoc);
					if (IsREPEAT)
					{
						// The island's area is converted to a trigger location and stored in
						// m_PatrolLocList. The Legendary fireship patrols later use this list as
						// destinations.
						m_PatrolLocList.Add(UtilsAH_ConvertAreaToTriggerString("small islands" + i));
						// Places enemy triremes around the nugget island.
						ObjectDef repeatingTrireme = new ObjectDef("RepeatableTrireme_" + m_CurrentNuggetIsland);
						repeatingTrireme.AddItem("Eg_Shp_CatTrireme", 1, 0.0f);
						repeatingTrireme.SetMinDistance(15.0f);
						repeatingTrireme.SetMaxDistance(40.0f);
						repeatingTrireme.AddToClass(questTargetClass);
						repeatingTrireme.AddConstraint(avoidAll);
						repeatingTrireme.AddConstraint(tertiaryOnLand);
						repeatingTrireme.AddConstraint(avoidQuestTarget);
						// The ships belong to the third enemy player and are placed 15–40 units
						// from the island centre. Joining questTargetClass keeps later islands and
						// ships from crowding them.
						repeatingTrireme.PlaceAtLoc(m_EnemyPlayer03, xLoc, zLoc, m_RepeatableTriremeCount);
						// Places enemy fireships around the nugget island.
						ObjectDef repeatingFireship = new ObjectDef("RepeatableFireship_" + m_CurrentNuggetIsland);
						repeatingFireship.AddItem("Eg_Shp_Fireship", 1, 0.0f);
						repeatingFireship.SetMinDistance(15.0f);
						repeatingFireship.SetMaxDistance(40.0f);
						repeatingFireship.AddToClass(questTargetClass);
						repeatingFireship.AddConstraint(avoidAll);
						repeatingFireship.AddConstraint(tertiaryOnLand);
						repeatingFireship.AddConstraint(avoidQuestTarget);
						repeatingFireship.PlaceAtLoc(m_EnemyPlayer03, xLoc, zLoc, m_RepeatableFireshipCount);
					}
					// The counter advances only after a successful build. A failed nugget island
					// is retried on the next try at a new random spot, so fewer than
					// m_NuggetIslandCount may appear if tries run out.
					m_CurrentNuggetIsland = m_CurrentNuggetIsland + 1;
				}
				else
				{
					// Only islands in the central band (0.2–0.8 on both axes) become patrol
					// destinations. Each has roughly a 50% chance of going into list 01 while it
					// holds fewer than 5. The random roll happens before the count check, so once
					// list 01 is full every qualifying island falls through to list 02.
					if (xLoc > 0.2f && zLoc > 0.2f && xLoc < 0.8f && zLoc < 0.8f && RandomMap.RandInt(1, 100) > 50 && num_Island01 < 5)
					{
						// The fractions are converted to meters before building the trigger
						// location string.
						string island01 = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(xLoc), RandomMap.ZFractionToMeters(zLoc));
						RandomMap.Info("adding location to list 01: [" + island01 + "]");
						// Creates rally point for repeatable trireme patrol.
						m_IslandLocList01.Add(island01);
						num_Island01 = num_Island01 + 1;
						// The continue keeps an island from being added to both lists.
						continue;
					}
					// List 02 takes islands that missed list 01 until it also holds 5. Any further
					// central islands are built but not recorded.
					if (xLoc > 0.2f && zLoc > 0.2f && xLoc < 0.8f && zLoc < 0.8f && num_Island02 < 5)
					{
						string island02 = RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(xLoc), RandomMap.ZFractionToMeters(zLoc));
						RandomMap.Info("adding location to list 02: [" + island02 + "]");
						// Creates rally point for repeatable fireship patrol.
						m_IslandLocList02.Add(island02);
						num_Island02 = num_Island02 + 1;
					}
				}
			}
		}
// #=====================================================================
// #	Place hills
// #=====================================================================
		RandomMap.SetStatusText("", 0.6f);
		int hillCount = 30;
		for (int i = 0; i < hillCount; i++)
		{
			Area hill = new Area("hill" + i);
			//Some are small, some are big, based on size
			int hillTiles = RandomMap.RandInt(150, 500);
			// hillTiles picks the hill's size, and the maximum height grows with that size.
			float hillSize = RandomMap.AreaTilesToFraction(hillTiles);
			hill.SetSize(hillSize, hillSize);
			//Setup edge of area
			hill.SetCoherence(RandomMap.RandFloat(0.5f, 0.9f));
			hill.SetSmoothDistance(RandomMap.RandInt(5, 10));
			//Set height
			float maxHillHeight = 2.0f + 3.0f * (hillTiles - 150) / 350;
			float hillHeight = RandomMap.RandFloat(2f, maxHillHeight);
			hill.SetBaseHeight(hillHeight);
			hill.SetElevationType(ElevationType.ELEVATION_BUMPS);
			hill.SetElevationEdgeFalloffDist(6.0f);
			// With relative elevation, the hill height is added to the island's base height of 4
			// rather than replacing it.
			hill.SetElevationRelative(true);
			hill.SetHeightBlend(2);
			//Setup constraints
			hill.SetWarnFailure(false);
			hill.AddConstraint(hillFromHill);
			// avoidWater keeps hills 3 units inside the land, and avoidNuggetAll keeps them 20
			// units from nuggets.
			hill.AddConstraint(avoidWater);
			hill.AddConstraint(avoidNuggetAll);
			hill.AddConstraint(avoidQuestTarget);
			hill.AddToClass(hillClass);
			//Build them
			hill.Build();
		}
// #=====================================================================
// #	Place forests
// #=====================================================================
		RandomMap.SetStatusText("", 0.65f);
		int forestCount = 30;
		// attempts counts consecutive failed forests and resets after each success. The loop
		// breaks once it reaches 30.
		attempts = 0;
		for (int i = 0; i < forestCount; i++)
		{
			Area forest = new Area("forest" + i);
			forest.SetWarnFailure(false);
			forest.SetSize(RandomMap.AreaTilesToFraction(150), RandomMap.AreaTilesToFraction(250));
			forest.SetForestType(forestType);
			forest.SetForestDensity(0.6f);
			forest.SetForestClumpiness(0.4f);
			forest.SetForestUnderbrush(0.0f);
			forest.SetMinBlobs(2);
			forest.SetMaxBlobs(4);
			forest.SetMinBlobDistance(5.0f);
			forest.SetMaxBlobDistance(20.0f);
			forest.SetCoherence(0.5f);
			forest.SetSmoothDistance(5);
			forest.AddToClass(forestClass);
			forest.AddConstraint(avoidAll);
			forest.AddConstraint(avoidWater);
			forest.AddConstraint(avoidCliffs);
			forest.AddConstraint(avoidNuggetAll);
			// Forests keep 40 units from each other and 20 from nuggets. Together with avoidWater,
			// this limits forests mostly to the larger islands.
			forest.AddConstraint(forestFromForest);
			forest.AddConstraint(forestTypeContraint);
			forest.AddConstraint(avoidQuestTarget);
			if (!forest.Build())
			{
				attempts = attempts + 1;
				if (attempts < 30)
				{
					continue;
				}
				break;
			}
			attempts = 0;
		}
// #	Place gold and stone mines across the map, five of each per player.
		RandomMap.SetStatusText("", 0.7f);
		// Mines scale with the real non-Gaia player count, not the size tier. For example, 4
		// players give 20 gold mines.
		int goldAmount = 5 * cNumberNonGaiaPlayers;
		ObjectDef goldMine = new ObjectDef("GoldMine");
		goldMine.AddItem("MineGold", 1, 0.0f);
		goldMine.SetMinDistance(0.0f);
		// Mines are scattered within half the map width around the centre. Each must stay 75 units
		// from mines of the same type, so on crowded islands fewer than requested may fit.
		goldMine.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		goldMine.AddConstraint(avoidAll);
		goldMine.AddConstraint(avoidWater);
		goldMine.AddConstraint(avoidCliffs);
		goldMine.AddConstraint(avoidNuggetAll);
		goldMine.AddConstraint(avoidQuestTarget);
		goldMine.AddConstraint(goldFromGold);
		goldMine.PlaceAtLoc(0, 0.5f, 0.5f, goldAmount);
		int stoneAmount = 5 * cNumberNonGaiaPlayers;
		ObjectDef stoneMine = new ObjectDef("StoneMine");
		stoneMine.AddItem("MineStone", 1, 0.0f);
		stoneMine.SetMinDistance(0.0f);
		stoneMine.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		stoneMine.AddConstraint(avoidAll);
		stoneMine.AddConstraint(avoidWater);
		stoneMine.AddConstraint(avoidCliffs);
		stoneMine.AddConstraint(avoidNuggetAll);
		stoneMine.AddConstraint(avoidQuestTarget);
		stoneMine.AddConstraint(stoneFromStone);
		stoneMine.PlaceAtLoc(0, 0.5f, 0.5f, stoneAmount);
// #	Place huntable herds across the map, based on the number of players.
		RandomMap.SetStatusText("", 0.8f);
		// The herd size is rolled once, so every herd on the map has the same 4–6 animals.
		int huntableHerdSize = RandomMap.RandInt(4, 6);
		// Set up deer constraints
		for (int k = 1; k < (5 * cNumberPlayers); k++)
		{
			GenericHuntingArea deerHerd = new GenericHuntingArea(region, huntableType, huntableHerdSize);
			deerHerd.MainArea.AddConstraint(avoidQuestTarget);
			deerHerd.MainArea.AddConstraint(avoidWater);
			deerHerd.MainArea.AddConstraint(huntableFromHuntable);
			deerHerd.MainArea.AddConstraint(huntableFromGold);
			deerHerd.MainArea.AddConstraint(huntableFromStone);
			deerHerd.MainArea.AddConstraint(huntableFromTree);
			deerHerd.MainArea.AddConstraint(avoidNuggetAll);
			deerHerd.Place();
		}
		// Place Harass Group
		int predatorGroupSize = -1;
		ObjectDef predatorGroup = new ObjectDef("predator");
		// The group size is rolled once between 1 and suggestedPredatorNum. That size is used for
		// all 2 × numPlayers groups, for example 4 groups on Standard.
		predatorGroupSize = RandomMap.RandInt(1, suggestedPredatorNum);
		predatorGroup.AddItem(predatorType, predatorGroupSize, 4f);
		predatorGroup.SetMinDistance(0.0f);
		predatorGroup.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		predatorGroup.AddConstraint(avoidAll);
		predatorGroup.AddConstraint(avoidWater);
		predatorGroup.AddConstraint(avoidNuggetAll);
		predatorGroup.AddConstraint(predatorFromPredator);
		predatorGroup.AddConstraint(predatorFromForest);
		predatorGroup.AddConstraint(avoidPlayerFar);
		predatorGroup.AddConstraint(avoidQuestTargetFar);
		// Predators keep 30 units from player areas and 30 from quest targets, which pushes them
		// away from starts and enemy bases.
		predatorGroup.PlaceAtLoc(0, 0.5f, 0.5f, (2 * numPlayers));
		// Place Dangerous Group
		ObjectDef bearGroup = new ObjectDef("dangerous");
		bearGroup.AddItem(dangerousType, suggestedDangerousTypeNum, 4f);
		bearGroup.SetMinDistance(0.0f);
		bearGroup.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		bearGroup.AddConstraint(avoidAll);
		bearGroup.AddConstraint(avoidWater);
		bearGroup.AddConstraint(avoidNuggetAll);
		bearGroup.AddConstraint(dangerousFromDangerous);
		bearGroup.AddConstraint(dangerousFromForest);
		bearGroup.AddConstraint(avoidQuestTarget);
		// The loop starts at 1, so it makes 3 × numPlayers − 1 calls, each placing one group.
		// Standard gives 5 groups and Small gives 2.
		for (int k = 1; k < (3 * numPlayers); k++)
		{
			bearGroup.PlaceAtLoc(0, 0.5f, 0.5f, 1);
		}
// #	Trees that are painted onto the map in a few areas as stragglers... should
// #	blend in a little more than just the forests
		ObjectDef stragglerTrees = new ObjectDef("StragglerTree");
		stragglerTrees.AddItem(stragglerTreeType, 4, 4f);
		stragglerTrees.SetMinDistance(0.15f);
		stragglerTrees.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		stragglerTrees.AddConstraint(avoidAll);
		stragglerTrees.AddConstraint(avoidWater);
		stragglerTrees.AddConstraint(avoidNuggetAll);
		stragglerTrees.AddConstraint(avoidQuestTarget);
		// 15 clumps of 4 trees each are placed from the centre within half the map width.
		stragglerTrees.PlaceAtLoc(0, 0.5f, 0.5f, 15);
		// Place fish
		ObjectDef fish = new ObjectDef("fish");
		fish.AddItem(fishType, 1, 0.0f);
		fish.SetMinDistance(0.0f);
		fish.SetMaxDistance(RandomMap.XFractionToMeters(0.5f));
		fish.AddConstraint(fishFromFish);
		fish.AddConstraint(tertiaryOnLand);
		fish.AddConstraint(avoidNuggetAll);
		// There are 10 fish per tier: 20 on Standard, 10 on Small and 40 on Large. Each must stay
		// 30 units from other fish.
		fish.PlaceAtLoc(0, 0.5f, 0.5f, (10 * numPlayers));
// #=====================================================================
// #	In a Legendary game the enemy players are strengthened and send
// #	patrols; in a Repeatable game patrols are sent as well.
// #=====================================================================
		if (IsLEGENDARY)
		{
			// Create the market and buff its starting resources substantially
			UtilsEC_AddMarketManager(1, 1500, 1000, -1000, 800, 20f);
			// This buffs the health of the Fortress and Town Center for the enemy players
			UtilsCT_ModifyUnitHealth(m_EnemyPlayer01, "Eg_Bldg_Fortress", 9000f, 0f);
			UtilsCT_ModifyUnitHealth(m_EnemyPlayer02, "Eg_Bldg_Fortress", 9000f, 0f);
			UtilsCT_ModifyUnitHealth(m_EnemyPlayer01, "Eg_Bldg_TownCenter", 9000f, 0f);
			UtilsCT_ModifyUnitHealth(m_EnemyPlayer02, "Eg_Bldg_TownCenter", 9000f, 0f);
			// This buffs the attack strength of the Fortress and Town Center for the enemy players
			UtilsCT_ModifyUnitRangedDPS(m_EnemyPlayer01, "Eg_Bldg_Fortress", 0f, 0.5f, 0.5f, 0.5f);
			UtilsCT_ModifyUnitRangedDPS(m_EnemyPlayer02, "Eg_Bldg_Fortress", 0f, 0.5f, 0.5f, 0.5f);
			UtilsCT_ModifyUnitRangedDPS(m_EnemyPlayer01, "Eg_Bldg_TownCenter", 0f, 0.5f, 0.5f, 0.5f);
			UtilsCT_ModifyUnitRangedDPS(m_EnemyPlayer02, "Eg_Bldg_TownCenter", 0f, 0.5f, 0.5f, 0.5f);
			// This upgrades the defensive tech multiple times over the course of the match
			TechLevelSet upgradePlayerStep2 = default(TechLevelSet);
			upgradePlayerStep2.TOW_TechLevel = 2;
			upgradePlayerStep2.NAV_TechLevel = 2;
			UtilsCH_UpgradeTech(m_EnemyPlayer01, upgradePlayerStep2, 240f);
			UtilsCH_UpgradeTech(m_EnemyPlayer02, upgradePlayerStep2, 240f);
			UtilsCH_UpgradeTech(m_EnemyPlayer03, upgradePlayerStep2, 240f);
			TechLevelSet upgradePlayerStep3 = default(TechLevelSet);
			upgradePlayerStep3.TOW_TechLevel = 3;
			upgradePlayerStep3.NAV_TechLevel = 3;
			UtilsCH_UpgradeTech(m_EnemyPlayer01, upgradePlayerStep3, 540f);
			UtilsCH_UpgradeTech(m_EnemyPlayer02, upgradePlayerStep3, 540f);
			UtilsCH_UpgradeTech(m_EnemyPlayer03, upgradePlayerStep3, 540f);
			TechLevelSet upgradePlayerStep4 = default(TechLevelSet);
			upgradePlayerStep4.TOW_TechLevel = 4;
			upgradePlayerStep4.NAV_TechLevel = 4;
			UtilsCH_UpgradeTech(m_EnemyPlayer01, upgradePlayerStep4, 960f);
			UtilsCH_UpgradeTech(m_EnemyPlayer02, upgradePlayerStep4, 960f);
			UtilsCH_UpgradeTech(m_EnemyPlayer03, upgradePlayerStep4, 960f);
			// Spawns Fireship patrols from quest areas D and E.
			m_SpawnLocList.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_D"));
			m_SpawnLocList.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_E"));
			// Four fireship waves of 3 ships each leave at 0, 20, 60 and 130 seconds. They head
			// for the nugget-island locations gathered in m_PatrolLocList.
			UtilsWA_SpawnPatrol(0.0f, m_EnemyPlayer03, "Eg_Shp_FireShip", 3, m_SpawnLocList, m_PatrolLocList);
			UtilsWA_SpawnPatrol(20.0f, m_EnemyPlayer03, "Eg_Shp_FireShip", 3, m_SpawnLocList, m_PatrolLocList);
			UtilsWA_SpawnPatrol(60.0f, m_EnemyPlayer03, "Eg_Shp_FireShip", 3, m_SpawnLocList, m_PatrolLocList);
			UtilsWA_SpawnPatrol(130.0f, m_EnemyPlayer03, "Eg_Shp_FireShip", 3, m_SpawnLocList, m_PatrolLocList);
			// Places Raiding Triremes throughout the map in case the player is restricted to one island.
			m_IslandLocList01.Add("240,0,240");
			m_IslandLocList02.Add("240,0,240");
			for (int i = 0; i < 10; i++)
			{
				// Each of the 10 cycles starts 289 seconds after the previous one and sends four
				// single-ship patrols at +0, +40, +90 and +130. Cycle 0 runs at 120, 160, 210 and
				// 250 seconds. Cycle 9 starts at 120 + 9 × 289 = 2721.
				float SpawnTimer = 120.0f + i * 289f;
				UtilsWA_SpawnPatrol(SpawnTimer, m_EnemyPlayer03, "Eg_Shp_CatTrireme", 1, m_SpawnLocList, m_IslandLocList01);
				UtilsWA_SpawnPatrol((SpawnTimer + 40.0f), m_EnemyPlayer03, "Eg_Shp_CatTrireme", 1, m_SpawnLocList, m_IslandLocList02);
				UtilsWA_SpawnPatrol((SpawnTimer + 90.0f), m_EnemyPlayer03, "Eg_Shp_CatTrireme", 1, m_SpawnLocList, m_IslandLocList01);
				UtilsWA_SpawnPatrol((SpawnTimer + 130.0f), m_EnemyPlayer03, "Eg_Shp_FireShip", 1, m_SpawnLocList, m_IslandLocList02);
			}
		}
		else
		{
			if (IsREPEAT)
			{
				// Patrols spawn from quest areas D and E.
				m_SpawnLocList.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_D"));
				m_SpawnLocList.Add(UtilsAH_ConvertAreaToTriggerString("Quest_Area_E"));
				// Places Raiding Triremes throughout the map in case the player is restricted to one island.
				for (int i = 0; i < 10; i++)
				{
					// Repeatable games without Legendary send two single ships per cycle, at +0
					// and +40, starting at 10 seconds. Cycle 9 starts at 10 + 9 × 289 = 2611. No
					// fallback location is appended here, so these patrols use only the islands
					// recorded above.
					float SpawnTimer = 10f + i * 289f;
					UtilsWA_SpawnPatrol(SpawnTimer, m_EnemyPlayer03, "Eg_Shp_Trireme", 1, m_SpawnLocList, m_IslandLocList01);
					UtilsWA_SpawnPatrol((SpawnTimer + 40.0f), m_EnemyPlayer03, "Eg_Shp_CatTrireme", 1, m_SpawnLocList, m_IslandLocList02);
				}
			}
		}
		// Applies buff to all guardians on the map.
		ModifyGuardians(IsLEGENDARY);
		RandomMap.SetStatusText("", 1f);
	}
	/// <summary>
	/// The changes are applied for player 0. A Legendary game buffs only the raider chief. Every
	/// other game buffs the four other guardian types with the same damage values, and the Hippikon
	/// gets a higher health figure than the other three.
	/// </summary>
	void ModifyGuardians(bool bIsLEGENDARY)
	{
		if (bIsLEGENDARY)
		{
			UtilsCT_ModifyUnitHealth(0, "Nugget_Npc_RaiderChief", 1200f, 0f);
			UtilsCT_ModifyUnitMeleeDPS(0, "Nugget_Npc_RaiderChief", 2f, 1f, 1f, 1f);
		}
		else
		{
			UtilsCT_ModifyUnitHealth(0, "Nugget_Npc_Hippikon", 2500f, 0f);
			UtilsCT_ModifyUnitMeleeDPS(0, "Nugget_Npc_Hippikon", 2f, 2f, 2f, 1f);
			UtilsCT_ModifyUnitHealth(0, "Nugget_Npc_GuardWolf", 800f, 0f);
			UtilsCT_ModifyUnitMeleeDPS(0, "Nugget_Npc_GuardWolf", 2f, 2f, 2f, 1f);
			UtilsCT_ModifyUnitHealth(0, "Nugget_Npc_BanditArcher", 800f, 0f);
			UtilsCT_ModifyUnitMeleeDPS(0, "Nugget_Npc_BanditArcher", 2f, 2f, 2f, 1f);
			UtilsCT_ModifyUnitHealth(0, "Nugget_Npc_BadariSlinger", 800f, 0f);
			UtilsCT_ModifyUnitMeleeDPS(0, "Nugget_Npc_BadariSlinger", 2f, 2f, 2f, 1f);
		}
	}
}
