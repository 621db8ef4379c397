using System.Collections.Generic;

public partial class RMScript : RandomMap
{
	// The levels that the tower (TOW) and naval (NAV) tech lines are raised to; 0 leaves a line as it is.
	public struct TechLevelSet
	{
		public int TOW_TechLevel;
		public int NAV_TechLevel;
	}

	// The trigger location string of a built area's location.
	string UtilsAH_ConvertAreaToTriggerString(string areaName)
	{
		float x, z;
		RandomMap.GetAreaLocation(areaName, out x, out z);
		return RandomMap.GetTriggerLocationString(RandomMap.XFractionToMeters(x), RandomMap.ZFractionToMeters(z));
	}

	// Create the market and buff its starting resources.
	void UtilsEC_AddMarketManager(int marketPlayer, int food, int wood, int gold, int stone, float rate)
	{
		RandomMap.AddTriggerEffect(0.0f, "AddMarketManager", marketPlayer, food, wood, gold, stone, rate);
	}

	void UtilsCT_ModifyUnitHealth(int player, string protoUnit, float amount, float percent)
	{
		RandomMap.AddTriggerEffect(0.0f, "ModifyUnitHealth", player, protoUnit, amount, percent);
	}

	void UtilsCT_ModifyUnitRangedDPS(int player, string protoUnit, float amount, float percent01, float percent02, float percent03)
	{
		RandomMap.AddTriggerEffect(0.0f, "ModifyUnitRangedDPS", player, protoUnit, amount, percent01, percent02, percent03);
	}

	void UtilsCT_ModifyUnitMeleeDPS(int player, string protoUnit, float amount, float percent01, float percent02, float percent03)
	{
		RandomMap.AddTriggerEffect(0.0f, "ModifyUnitMeleeDPS", player, protoUnit, amount, percent01, percent02, percent03);
	}

	void UtilsCH_UpgradeTech(int player, TechLevelSet levels, float seconds)
	{
		if (levels.TOW_TechLevel > 0)
		{
			RandomMap.AddTriggerEffect(seconds, "UpgradeTech", player, "TOW", levels.TOW_TechLevel);
		}
		if (levels.NAV_TechLevel > 0)
		{
			RandomMap.AddTriggerEffect(seconds, "UpgradeTech", player, "NAV", levels.NAV_TechLevel);
		}
	}

	// Spawns the units at one of the spawn locations, to patrol the patrol locations in turn,
	// or, with none, to hold at their spawn point.
	void UtilsWA_SpawnPatrol(float seconds, int player, string protoUnit, int count, List<string> spawnLocs, List<string> patrolLocs)
	{
		string spawnLoc = spawnLocs[RandomMap.RandInt(0, spawnLocs.Count - 1)];
		if (patrolLocs.Count == 0)
		{
			RandomMap.AddTriggerEffect(seconds, "SpawnAndHold", player, protoUnit, count, spawnLoc);
			return;
		}
		RandomMap.AddTriggerEffect(seconds, "SpawnPatrol", player, protoUnit, count, spawnLoc, "->", string.Join(" -> ", patrolLocs));
	}
}
