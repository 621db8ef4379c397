// A herd of huntable animals in an area of its own, which callers constrain before Place().
public class GenericHuntingArea
{
	/// <summary>
	/// Shared by every instance and never reset, so numbering keeps counting across all hunting
	/// areas created in the process.
	/// </summary>
	static int m_HuntingAreaCount = 0;
	public Area MainArea;
	string m_Name;
	string m_HuntableType;
	int m_HerdSize;

	public GenericHuntingArea(string region, string huntableType, int herdSize)
	{
		m_HuntingAreaCount = m_HuntingAreaCount + 1;
		// The unique name is what ties Build() to the later GetAreaLocation lookup in Place().
		m_Name = "hunting area " + m_HuntingAreaCount;
		m_HuntableType = huntableType;
		m_HerdSize = herdSize;
		MainArea = new Area(m_Name);
		MainArea.SetSize(RandomMap.AreaTilesToFraction(50), RandomMap.AreaTilesToFraction(50));
		MainArea.SetMix(region);
	}

	public void Place()
	{
		// The herd is placed at the built area's location only when Build() reports success.
		if (MainArea.Build())
		{
			float x, z;
			RandomMap.GetAreaLocation(m_Name, out x, out z);
			ObjectDef herd = new ObjectDef("herd " + m_Name);
			herd.AddItem(m_HuntableType, m_HerdSize, 4.0f);
			herd.PlaceAtLoc(0, x, z, 1);
		}
	}
}
