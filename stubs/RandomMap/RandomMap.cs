// Stand-in for the game's random-map engine, which can't be had here: no terrain and no
// constraint checks. Each call that changes the map writes one line, to standard output and to Lines.
using System;
using System.Collections.Generic;
using System.Linq;

public abstract class RandomMap
{
	// The lines of the game now running, read by tests.
	public static List<string> Lines = new List<string>();
	// The game's number of players, gaia included, as the host sets it.
	public static int NumberPlayers;
	static Random m_Random;
	static Dictionary<string, object> m_Variables;
	static float m_Width;
	static float m_Height;
	static Dictionary<int, float[]> m_PlayerLocations;
	static Dictionary<string, float[]> m_AreaLocations;
	static List<string[]> m_ExternalObjects;
	Dictionary<string, List<Constraint>> m_QuestTargetConstraints = new Dictionary<string, List<Constraint>>();

	public abstract void Main();

	// Begins one game afresh: the quest's default of 6 players (gaia, players 1 to 5).
	public static void NewGame(int seed)
	{
		Lines = new List<string>();
		NumberPlayers = 6;
		m_Random = new Random(seed);
		m_Variables = new Dictionary<string, object>();
		m_PlayerLocations = new Dictionary<int, float[]>();
		m_AreaLocations = new Dictionary<string, float[]>();
		m_ExternalObjects = new List<string[]>();
	}

	public static void VariableSet(string name, object value)
	{
		m_Variables[name] = value;
	}

	public static object VariableGet(string name, object defaultValue)
	{
		object value;
		return m_Variables.TryGetValue(name, out value) ? value : defaultValue;
	}

	// The host hands in an object of the quest's, placed by PlaceExternalObjects.
	public static void AddExternalObject(string protoUnit, int player, int count, string questArea)
	{
		m_ExternalObjects.Add(new string[] { protoUnit, player.ToString(), count.ToString(), questArea });
	}

	internal static void Write(string line)
	{
		Console.WriteLine(line);
		Lines.Add(line);
	}

	internal static string Format(float x, float z)
	{
		return string.Format("({0:F2}, {1:F2})", x, z);
	}

	public static void SetStatusText(string text, float fraction)
	{
		Write("status " + Math.Round(fraction * 100) + "%" + text);
	}

	public static void SetMapSize(float width, float height)
	{
		m_Width = width;
		m_Height = height;
		Write("map size " + width + " x " + height);
	}

	public static void InitializeAsWater(string waterType, float height, float depth)
	{
		Write("water " + waterType);
	}

	public static void SetWorldCircleConstraint(bool obey)
	{
	}

	public static void SetMapType(string mapType)
	{
	}

	public static int RandInt(int min, int max)
	{
		return m_Random.Next(min, max + 1);
	}

	public static float RandFloat(float min, float max)
	{
		return min + (float)m_Random.NextDouble() * (max - min);
	}

	public static void SetLightingSet(string lightingSet)
	{
		Write("lighting " + lightingSet);
	}

	public static float AreaTilesToFraction(int tiles)
	{
		return tiles / (m_Width * m_Height);
	}

	public static void SetPlacementTeam(int team)
	{
	}

	public static void PlacePlayer(int player, float x, float z)
	{
		m_PlayerLocations[player] = new float[] { x, z };
		Write("player " + player + " placed at " + Format(x, z));
	}

	public static bool GetPlayerLocation(int player, out float x, out float z)
	{
		float[] location;
		bool placed = m_PlayerLocations.TryGetValue(player, out location);
		x = placed ? location[0] : 0f;
		z = placed ? location[1] : 0f;
		return placed;
	}

	internal static void SetAreaLocation(string areaName, float x, float z)
	{
		m_AreaLocations[areaName] = new float[] { x, z };
	}

	public static void GetAreaLocation(string areaName, out float x, out float z)
	{
		x = m_AreaLocations[areaName][0];
		z = m_AreaLocations[areaName][1];
	}

	public static string GetTriggerLocationString(float x, float z)
	{
		return Math.Round(x) + ",0," + Math.Round(z);
	}

	public static float XFractionToMeters(float fraction)
	{
		return fraction * m_Width;
	}

	public static float ZFractionToMeters(float fraction)
	{
		return fraction * m_Height;
	}

	public static void Info(string text)
	{
		Write("info " + text);
	}

	public static void AddTriggerEffect(float seconds, string effect, params object[] values)
	{
		Write("trigger at " + seconds + "s: " + effect + " " + string.Join(" ", values));
	}

	public void AddQuestTargetConstraint(string questArea, Constraint constraint)
	{
		if (!m_QuestTargetConstraints.ContainsKey(questArea))
		{
			m_QuestTargetConstraints[questArea] = new List<Constraint>();
		}
		m_QuestTargetConstraints[questArea].Add(constraint);
	}

	// Places the quest's external objects, which come from the game, each at its quest area.
	public void PlaceExternalObjects(Class questTargetClass, float minDistance)
	{
		foreach (string[] item in m_ExternalObjects)
		{
			float x, z;
			GetAreaLocation(item[3], out x, out z);
			List<Constraint> constraints;
			m_QuestTargetConstraints.TryGetValue(item[3], out constraints);
			Write("quest target placed: " + item[0] + " x" + item[2] + " player " + item[1] + " in " + item[3] + " at " + Format(x, z)
				+ " class " + questTargetClass.Name + " min distance " + minDistance
				+ " constraints [" + string.Join(", ", (constraints ?? new List<Constraint>()).Select(c => c.Name)) + "]");
		}
	}
}
