// Stand-in for the game's random-map engine: an object definition keeps its items, distances and
// classes, and PlaceAtLoc writes its line.
using System.Collections.Generic;
using System.Linq;

public class ObjectDef
{
	string m_Name;
	List<string> m_Items = new List<string>();
	float m_MinDistance;
	float m_MaxDistance;
	List<Class> m_Classes = new List<Class>();

	public ObjectDef(string name)
	{
		m_Name = name;
	}

	public void AddItem(string unitType, int count, float clusterDistance)
	{
		m_Items.Add(count + " " + unitType);
	}

	public void SetMinDistance(float distance)
	{
		m_MinDistance = distance;
	}

	public void SetMaxDistance(float distance)
	{
		m_MaxDistance = distance;
	}

	public void AddToClass(Class objectClass)
	{
		m_Classes.Add(objectClass);
	}

	public void AddConstraint(Constraint constraint)
	{
	}

	public void PlaceAtLoc(int player, float x, float z, int count)
	{
		RandomMap.Write("objects placed: " + m_Name + " [" + string.Join(", ", m_Items) + "] player " + player
			+ " at " + RandomMap.Format(x, z) + " x" + count + " distance " + m_MinDistance + "-" + m_MaxDistance
			+ " classes [" + string.Join(", ", m_Classes.Select(c => c.Name)) + "]");
	}
}
