// Stand-in for the game's random-map engine: its classes, constraints and elevation types.
// Constraints keep only their names; the stand-in checks none.
public class Class
{
	public static readonly Class All = new Class("all");
	internal string Name;

	public Class(string name)
	{
		Name = name;
	}
}

public abstract class Constraint
{
	internal string Name;

	protected Constraint(string name)
	{
		Name = name;
	}
}

public class ClassDistanceConstraint : Constraint
{
	public ClassDistanceConstraint(string name, Class avoidClass, float distance) : base(name)
	{
	}
}

public class TerrainDistanceConstraint : Constraint
{
	public TerrainDistanceConstraint(string name, string terrainType, bool passable, float distance) : base(name)
	{
	}
}

public class TypeDistanceConstraint : Constraint
{
	public TypeDistanceConstraint(string name, string unitType, float distance) : base(name)
	{
	}

	public void SetBufferDistance(float distance)
	{
	}
}

public enum ElevationType
{
	ELEVATION_BUMPS
}
