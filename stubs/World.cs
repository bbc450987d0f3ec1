// Plain stand-in for the game engine's random map API: it records what the script asks for and
// builds no real map. These are the world types the script uses, with only the members it calls.
using System.Collections.Generic;

public enum TerrainPickerRegionType
{
    Greek
}

public enum ModifyProtoUnitFields
{
    HitPoints,
    MeleeDps,
    RangedDps
}

public class Class
{
    public static readonly Class All = new Class("all");

    public Class(string name)
    {
    }
}

public class Constraint
{
    public Constraint(string name)
    {
    }

    public void SetBufferDistance(float distance)
    {
    }
}

public class ClassDistanceConstraint : Constraint
{
    public ClassDistanceConstraint(string name, Class avoided, float distance) : base(name)
    {
    }
}

public class TypeDistanceConstraint : Constraint
{
    public TypeDistanceConstraint(string name, string avoidedType, float distance) : base(name)
    {
    }
}

public class TerrainDistanceConstraint : Constraint
{
    public TerrainDistanceConstraint(string name, string terrainType, bool inside, float distance)
        : base(name)
    {
    }
}

public class Area
{
    private readonly string name;
    private string mix;
    private string cliffType;
    private string forestType;

    public Area(string name)
    {
        this.name = name;
    }

    public void SetMix(string mix) { this.mix = mix; }
    public void SetCliffType(string cliffType) { this.cliffType = cliffType; }
    public void SetForestType(string forestType) { this.forestType = forestType; }

    public void SetAsPlayersArea(int player) { }
    public void SetToPlayerLoc(int player) { }
    public void SetQuest(bool quest) { }
    public void SetSize(float minFraction, float maxFraction) { }
    public void SetLocation(float x, float z) { }
    public void AddToClass(Class areaClass) { }
    public void AddConstraint(Constraint constraint) { }
    public void SetConstraintBufferParameters(int steps, float min, float max) { }
    public void SetCliffEdge(int edges, float size, float variance, float spacing, int mapEdge) { }
    public void SetCliffHeight(int height, int variance, int ramp) { }
    public void SetMinBlobs(int blobs) { }
    public void SetMaxBlobs(int blobs) { }
    public void SetMinBlobDistance(float distance) { }
    public void SetMaxBlobDistance(float distance) { }
    public void SetSmoothDistance(int distance) { }
    public void SetCoherence(float coherence) { }
    public void SetWarnFailure(bool warn) { }
    public void SetForestDensity(float density) { }
    public void SetForestClumpiness(float clumpiness) { }
    public void SetForestUnderbrush(float underbrush) { }

    public bool Build()
    {
        string line = "Area " + name;
        if (mix != null) line += " mix=" + mix;
        if (cliffType != null) line += " cliff=" + cliffType;
        if (forestType != null) line += " forest=" + forestType;
        RandomMap.current.Record(line);
        return true;
    }
}

public class ObjectDef
{
    private readonly string name;
    private readonly List<string> items = new List<string>();

    public ObjectDef(string name)
    {
        this.name = name;
    }

    public void AddItem(string type, int count, float clusterDistance)
    {
        items.Add(type + " x" + count);
    }

    public void SetMinDistance(float distance) { }
    public void SetMaxDistance(float distance) { }
    public void AddConstraint(Constraint constraint) { }

    public void PlaceAtLoc(int player, float x, float z, int count)
    {
        RandomMap.current.Record("Place " + name + ": " + string.Join(", ", items) + " count=" + count
            + " player=" + player);
    }
}

public class GenericHuntingArea
{
    public readonly Area MainArea = new Area("hunting area");
    private readonly string huntableType;
    private readonly int count;

    public GenericHuntingArea(TerrainPickerRegionType region, string huntableType, int count)
    {
        this.huntableType = huntableType;
        this.count = count;
    }

    public void Place()
    {
        MainArea.Build();
        RandomMap.current.Record("Herd: " + huntableType + " x" + count);
    }
}
