// Plain stand-in for the game engine's random map API: it records what the script asks for and
// builds no real map. Only the members the script calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;

public abstract class RandomMap
{
    [ThreadStatic] internal static RandomMap current;

    protected const int cElevTurbulence = 1;

    /// <summary>
    /// Set by the host before Main() runs.
    /// </summary>
    public int cNumberPlayers;

    /// <summary>
    /// Variables the host hands in, read with VariableGet.
    /// </summary>
    public Dictionary<string, string> Variables = new Dictionary<string, string>();

    /// <summary>
    /// What the script asked for, a line each, in order.
    /// </summary>
    public List<string> Records = new List<string>();

    private Random random = new Random();
    private int mapWidth = 1;
    private int mapHeight = 1;
    private int currentEffect = -1;

    protected RandomMap()
    {
        current = this;
    }

    public abstract void Main();

    public void SetSeed(int seed)
    {
        random = new Random(seed);
    }

    internal void Record(string line)
    {
        Records.Add(line);
    }

    public string VariableGet(string name, string defaultValue)
    {
        string value;
        return Variables.TryGetValue(name, out value) ? value : defaultValue;
    }

    public void Info(string text)
    {
        Record("Info: " + text);
    }

    public void SetStatusText(string text, float progress)
    {
    }

    public void SetMapSize(int width, int height)
    {
        mapWidth = width;
        mapHeight = height;
    }

    public void SetMapElevationParameters(int type, float frequency, int octaves, float persistence,
        float variation)
    {
    }

    public void InitializeAsLandWithMix(string mix, float height, float variation)
    {
        Record("Land mix: " + mix);
    }

    public void SetMapType(string type)
    {
    }

    public void SetPlacementTeam(int team)
    {
    }

    public void SetTeamSpacingModifier(float modifier)
    {
    }

    public void PlacePlayersCircular(float minRadius, float maxRadius, float angle)
    {
    }

    public float AreaTilesToFraction(int tiles)
    {
        return (float)tiles / (mapWidth * mapHeight);
    }

    public float XFractionToMeters(float fraction)
    {
        return fraction * mapWidth;
    }

    public void CreatePlayerAreas(Class playerClass, int tiles, bool flag)
    {
        for (int player = 1; player <= cNumberPlayers; player++)
        {
            Area playerArea = new Area("Player" + player);
            playerArea.SetAsPlayersArea(player);
            playerArea.SetSize(AreaTilesToFraction(tiles), AreaTilesToFraction(tiles));
            playerArea.AddToClass(playerClass);
            playerArea.Build();
        }
    }

    public void SetQuestTargetPlaceAtCenter(string areaName, bool atCenter)
    {
    }

    public void PlaceExternalObjects(Class questTargets, int player)
    {
    }

    public int RandInt(int min, int max)
    {
        return random.Next(min, max + 1);
    }

    public void AddTriggerEffect(string name)
    {
        currentEffect = Records.Count;
        Record("Effect " + name + ":");
    }

    public void SetTriggerEffectParam(string name, string value, bool flag)
    {
        Records[currentEffect] += " " + name + "=" + value;
    }

    public void SetTriggerEffectParamInt(string name, int value, bool flag)
    {
        SetTriggerEffectParam(name, value.ToString(CultureInfo.InvariantCulture), flag);
    }

    public void SetTriggerEffectParamFloat(string name, float value, bool flag)
    {
        SetTriggerEffectParam(name, value.ToString(CultureInfo.InvariantCulture), flag);
    }

    public void SetTriggerEffectParamArmy(string name, int playerID, int armyID, bool flag)
    {
        SetTriggerEffectParam(name, playerID + ":" + armyID, flag);
    }

    public void SetTriggerEffectParamUnit(string name, int unitID, bool flag)
    {
        SetTriggerEffectParamInt(name, unitID, flag);
    }
}
