/*
 * Checks map generation end to end for the standard map, map sizes, and the Repeatable and
 * Legendary quests. Play fixes the seed, so the random placements repeat from run to run, and with
 * them the exact coordinates and counts. Tests also read area locations from RandomMap's static
 * state, which the next Play clears, so each lookup belongs to the game just played.
 * TriggerLocation turns such a location into the string that spawn and patrol lines carry, so
 * tests can compare them without fixed coordinates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Each test plays one game through the host's part and RMScript.Main(), and reads the engine stand-in's lines.
public class MapTests
{
	static List<string> Play(params string[] args)
	{
		// seed=1 goes last, and Setup keeps the last seed argument it reads, so every game is the
		// same even if a caller passes its own seed.
		Game.Setup(args.Append("seed=1").ToArray());
		new RMScript().Main();
		// NewGame gives Lines a new list at each Setup, so a later Play leaves the returned list
		// as it is.
		return RandomMap.Lines;
	}

	/// <summary>
	/// Same steps as UtilsAH_ConvertAreaToTriggerString: fraction times map size, then rounded
	/// meters; for example, 0.4 on a 600 by 600 map gives 240 meters, or "240,0,240" when x and z
	/// match.
	/// </summary>
	static string TriggerLocation(string areaName)
	{
		float x, z;
		RandomMap.GetAreaLocation(areaName, out x, out z);
		return RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(x), RandomMap.ZFractionToMeters(z));
	}

	[Fact]
	public void StandardMap()
	{
		List<string> lines = Play();
		// With no mapSize argument the map is 600 by 600.
		Assert.Contains("map size 600 x 600", lines);
		Assert.Contains(lines, l => l.StartsWith("area built: north island"));
		Assert.Contains(lines, l => l.StartsWith("area built: capeCod island"));
		List<string> capeCodSegments = lines.Where(l => l.StartsWith("influence segment: capeCod island ")).ToList();
		Assert.Equal(2, capeCodSegments.Count);
		// Each segment line holds both endpoints' x and z; every one must be a map fraction
		// between 0 and 1.
		Assert.All(capeCodSegments, l => Assert.All(Regex.Matches(l, @"\d+\.\d+").Select(m => float.Parse(m.Value)), v => Assert.InRange(v, 0f, 1f)));
		// The size text is tiles / (600 * 600) to five decimals, so, for instance, 100 / 360000 ≈
		// 0.000278 prints as 0.00028.
		Assert.Contains("area built: player area 1 at (0.12, 0.28) size 0.00028-0.00028 classes [player]", lines);
		Assert.Contains(lines, l => l.StartsWith("area built: player area 3 at (0.28, 0.12)"));
		Assert.Contains(lines, l => l.StartsWith("objects placed: Nugget_1 [1 Nugget] player 0 at (0.90, 0.90)"));
		// Only Quest_Area_A's two targets are checked for the avoid water constraint;
		// Quest_Area_B's two are counted without it.
		Assert.Equal(2, lines.Count(l => l.StartsWith("quest target placed:") && l.Contains("in Quest_Area_A") && l.EndsWith("[avoid water]")));
		Assert.Equal(2, lines.Count(l => l.StartsWith("quest target placed:") && l.Contains("in Quest_Area_B")));
		Assert.Contains(lines, l => l.StartsWith("objects placed: GoldMine [1 MineGold] player 0 at (0.50, 0.50) x25"));
		Assert.Equal(29, lines.Count(l => l.StartsWith("objects placed: herd hunting area") && l.Contains("Resource_Deer")));
		Assert.Contains("trigger at 0s: ModifyUnitHealth 0 Nugget_Npc_Hippikon 2500 0", lines);
		// SetStatusText writes round(fraction * 100), "%" and then the text, so this is fraction 1
		// with empty text, and it must be the very last line.
		Assert.Equal("status 100%", lines.Last());
	}

	[Fact]
	public void SmallMapHasNoNorthIslandAndItsNuggetBesideTheRandomIsland()
	{
		List<string> lines = Play("mapSize=Small");
		Assert.Contains("map size 500 x 500", lines);
		Assert.DoesNotContain(lines, l => l.StartsWith("area built: north island"));
		Assert.DoesNotContain(lines, l => l.Contains("at (0.90, 0.90)"));
		float x, z;
		RandomMap.GetAreaLocation("random island", out x, out z);
		// Expected at the random island's location plus 0.03 in x and minus 0.07 in z, with two
		// decimals as Format writes them.
		Assert.Contains(lines, l => l.StartsWith("objects placed: Nugget_1 [1 Nugget] player 0 at " + string.Format("({0:F2}, {1:F2})", x + 0.03f, z - 0.07f)));
	}

	[Theory]
	[InlineData("LARGE", "map size 800 x 800")]
	[InlineData("Huge", "map size 600 x 600")]
	public void MapSizeIgnoresCaseAndAnUnknownSizeIsStandard(string mapSize, string expected)
	{
		// LARGE matching 800 shows that the size is compared without regard to case; Huge, being
		// unknown, gives the standard 600.
		Assert.Contains(expected, Play("mapSize=" + mapSize));
	}

	[Fact]
	public void RepeatableQuestGuardsThreeNuggetIslandsAndSendsTriremePatrols()
	{
		List<string> lines = Play("IsREPEAT=true");
		for (int island = 1; island <= 3; island++)
		{
			// The number after " x" is PlaceAtLoc's count, so each island's trireme definition is
			// placed twice.
			Assert.Contains(lines, l => l.StartsWith("objects placed: RepeatableTrireme_" + island + " [1 Eg_Shp_CatTrireme] player 5") && l.Contains(" x2 "));
			Assert.Contains(lines, l => l.StartsWith("objects placed: RepeatableFireship_" + island + " [1 Eg_Shp_Fireship] player 5"));
		}
		Assert.Equal(4, lines.Count(l => l.StartsWith("objects placed: Nugget_")));
		string[] spawns = { TriggerLocation("Quest_Area_D"), TriggerLocation("Quest_Area_E") };
		List<string> patrols = lines.Where(l => l.Contains(": SpawnPatrol 5 ")).ToList();
		Assert.Equal(20, patrols.Count);
		// Split on spaces, "trigger at 10s: SpawnPatrol 5 unit count spawn ..." puts the spawn
		// location at index 7, since AddTriggerEffect joins its values with spaces.
		Assert.All(patrols, l => Assert.Contains(l.Split(' ')[7], spawns));
		// Rebuilds list 01 in the order its locations were added, taking the text between the
		// first pair of brackets on each info line.
		string list01 = string.Join(" -> ", lines.Where(l => l.StartsWith("info adding location to list 01: ")).Select(l => l.Split('[', ']')[1]));
		Assert.StartsWith("trigger at 10s: SpawnPatrol 5 Eg_Shp_Trireme 1", patrols[0]);
		// The first patrol must end with the whole of list 01, joined with " -> " as
		// UtilsWA_SpawnPatrol joins patrol locations.
		Assert.EndsWith(" -> " + list01, patrols[0]);
		Assert.Contains("trigger at 2651s: SpawnPatrol 5 Eg_Shp_CatTrireme 1", patrols[19]);
	}

	[Fact]
	public void LegendaryQuestBuildsAndStrengthensTheEnemies()
	{
		List<string> lines = Play("IsLEGENDARY=true");
		Assert.Contains("objects placed: P2Market [1 Eg_Bldg_Market] player 2 at (0.90, 0.90) x1 distance 30-60 classes [questTargets]", lines);
		Assert.Contains(lines, l => l.StartsWith("objects placed: P2Towers [1 Eg_Bldg_GuardTower] player 2 at (0.90, 0.90) x4"));
		Assert.Contains(lines, l => l.StartsWith("objects placed: P4Market [1 Eg_Bldg_Market] player 4"));
		Assert.Contains(lines, l => l.StartsWith("objects placed: P4Towers [1 Eg_Bldg_GuardTower] player 4"));
		Assert.DoesNotContain(lines, l => l.StartsWith("objects placed: Nugget_") && l.Contains("at (0.90, 0.90)"));
		Assert.Contains("trigger at 0s: AddMarketManager 1 1500 1000 -1000 800 20", lines);
		Assert.Contains("trigger at 0s: ModifyUnitHealth 4 Eg_Bldg_TownCenter 9000 0", lines);
		Assert.Contains("trigger at 0s: ModifyUnitRangedDPS 2 Eg_Bldg_Fortress 0 0.5 0.5 0.5", lines);
		foreach (string upgrade in new[] { "240s: UpgradeTech {0} TOW 2", "540s: UpgradeTech {0} NAV 3", "960s: UpgradeTech {0} TOW 4" })
		{
			foreach (int player in new[] { 2, 4, 5 })
			{
				Assert.Contains("trigger at " + string.Format(upgrade, player), lines);
			}
		}
		// The nine lines checked above are half of the 18 expected.
		Assert.Equal(18, lines.Count(l => l.Contains(": UpgradeTech ")));
		Assert.Equal(40, lines.Count(l => l.Contains(": SpawnPatrol 5 ") && l.EndsWith(" -> 240,0,240")));
		Assert.Contains("trigger at 0s: ModifyUnitMeleeDPS 0 Nugget_Npc_RaiderChief 2 1 1 1", lines);
		Assert.DoesNotContain(lines, l => l.Contains("Nugget_Npc_Hippikon"));
	}

	[Fact]
	public void FireshipPatrolsHoldWithoutPatrolLocationsAndRoundTheNuggetIslandsInARepeatableQuest()
	{
		List<string> lines = Play("IsLEGENDARY=true");
		string[] spawns = { TriggerLocation("Quest_Area_D"), TriggerLocation("Quest_Area_E") };
		List<string> holds = lines.Where(l => l.Contains(": SpawnAndHold 5 Eg_Shp_FireShip 3 ")).ToList();
		// Index 2 is the time with its colon, so the four holds must come at 0, 20, 60 and 130
		// seconds, in that order.
		Assert.Equal(new[] { "0s:", "20s:", "60s:", "130s:" }, holds.Select(l => l.Split(' ')[2]));
		// SpawnAndHold lines end with the spawn location, which must be one of the two spawn
		// areas.
		Assert.All(holds, l => Assert.Contains(l.Split(' ').Last(), spawns));

		// Playing again replaces Lines and every area location, so lines and TriggerLocation now
		// refer to the second game.
		lines = Play("IsLEGENDARY=true", "IsREPEAT=true");
		// The route is the first three small islands built, found by scanning indices 0 to 99 and
		// joined with " -> " as UtilsWA_SpawnPatrol joins patrol locations.
		string route = string.Join(" -> ", Enumerable.Range(0, 100).Where(i => lines.Any(l => l.StartsWith("area built: small islands" + i + " ")))
			.Take(3).Select(i => TriggerLocation("small islands" + i)));
		Assert.DoesNotContain(lines, l => l.Contains("SpawnAndHold"));
		Assert.Equal(4, lines.Count(l => l.Contains(": SpawnPatrol 5 Eg_Shp_FireShip 3 ") && l.EndsWith(" -> " + route)));
	}
}
