// Stand-in for the game's random-map engine: an area keeps its name, size, location and classes,
// and Build() writes its line, as AddInfluenceSegment() writes its segment. The setters with nothing to show do nothing.
using System.Collections.Generic;
using System.Linq;

public class Area
{
	string m_Name;
	float m_MinSize;
	float m_MaxSize;
	float[] m_Location;
	List<Class> m_Classes = new List<Class>();

	public Area(string name)
	{
		m_Name = name;
	}

	public void SetSize(float minSize, float maxSize)
	{
		m_MinSize = minSize;
		m_MaxSize = maxSize;
	}

	public void SetLocation(float x, float z)
	{
		m_Location = new float[] { x, z };
	}

	public void AddToClass(Class areaClass)
	{
		m_Classes.Add(areaClass);
	}

	// Builds the area at the location it was set to or, with none, a random one.
	public bool Build()
	{
		if (m_Location == null)
		{
			m_Location = new float[] { RandomMap.RandFloat(0f, 1f), RandomMap.RandFloat(0f, 1f) };
		}
		RandomMap.SetAreaLocation(m_Name, m_Location[0], m_Location[1]);
		RandomMap.Write("area built: " + m_Name + " at " + RandomMap.Format(m_Location[0], m_Location[1])
			+ " size " + m_MinSize.ToString("0.#####") + "-" + m_MaxSize.ToString("0.#####")
			+ " classes [" + string.Join(", ", m_Classes.Select(c => c.Name)) + "]");
		return true;
	}

	public void SetBaseHeight(float height)
	{
	}

	public void SetMix(string mix)
	{
	}

	public void AddInfluenceSegment(float x1, float z1, float x2, float z2)
	{
		RandomMap.Write("influence segment: " + m_Name + " " + RandomMap.Format(x1, z1) + " -> " + RandomMap.Format(x2, z2));
	}

	public void SetMinBlobs(int count)
	{
	}

	public void SetMaxBlobs(int count)
	{
	}

	public void SetMinBlobDistance(float distance)
	{
	}

	public void SetMaxBlobDistance(float distance)
	{
	}

	public void SetCoherence(float coherence)
	{
	}

	public void SetSmoothDistance(int distance)
	{
	}

	public void SetHeightBlend(int blend)
	{
	}

	public void AddConstraint(Constraint constraint)
	{
	}

	public void SetObeyWorldCircleConstraint(bool obey)
	{
	}

	public void SetQuest(bool quest)
	{
	}

	public void SetWarnFailure(bool warn)
	{
	}

	public void SetElevationType(ElevationType elevationType)
	{
	}

	public void SetElevationEdgeFalloffDist(float distance)
	{
	}

	public void SetElevationRelative(bool relative)
	{
	}

	public void SetForestType(string forestType)
	{
	}

	public void SetForestDensity(float density)
	{
	}

	public void SetForestClumpiness(float clumpiness)
	{
	}

	public void SetForestUnderbrush(float underbrush)
	{
	}
}
