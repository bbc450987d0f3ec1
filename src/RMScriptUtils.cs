using System;

/*--
Terrain, Wildlife and Nugget Defense Craziness Utilities
--*/
public partial class RMScript
{
    /// <summary>
    /// A terrain's base mix, cliff type, forest type and the region its animals come from.
    /// </summary>
    public class TerrainData
    {
        public readonly string BaseMix;
        public readonly string CliffType;
        public readonly string ForestType;
        public readonly TerrainPickerRegionType Region;

        public TerrainData(string baseMix, string cliffType, string forestType,
            TerrainPickerRegionType region)
        {
            BaseMix = baseMix;
            CliffType = cliffType;
            ForestType = forestType;
            Region = region;
        }
    }

    /// <summary>
    /// A region's huntable, predator and dangerous animal types with their suggested group sizes.
    /// </summary>
    public class AnimalCollective
    {
        public readonly string HuntableType;
        public readonly string PredatorType;
        public readonly string DangerousType;
        public readonly int SuggestedPredatorNum;
        public readonly int SuggestedDangerousTypeNum;

        public AnimalCollective(string huntableType, string predatorType, string dangerousType,
            int suggestedPredatorNum, int suggestedDangerousTypeNum)
        {
            HuntableType = huntableType;
            PredatorType = predatorType;
            DangerousType = dangerousType;
            SuggestedPredatorNum = suggestedPredatorNum;
            SuggestedDangerousTypeNum = suggestedDangerousTypeNum;
        }
    }

    // Consecutive failed builds in the small cliff and forest loops
    private int m_FailCount = 0;

    // Chosen terrain, set by GetTerrain
    private string baseMix;
    private string cliffType;
    private string forestType;
    private TerrainPickerRegionType region;

    // Animals of the chosen terrain's region, set by GetTerrain
    private string huntableType;
    private string predatorType;
    private string dangerousType;
    private int suggestedPredatorNum;
    private int suggestedDangerousTypeNum;

    /*--
    Nugget Defense Craziness
    --*/
    private readonly string _gtNuggetUnit = "Nugget";
    // Index of the player's tier into the per-tier arrays, set by UtilsGT_PreInit
    private int _gtTierIndex;

    public RMScript()
    {
        terrainList.Add("Greek Rocky", new TerrainData("Greek Rocky Mix", "Greek Cliff",
            "Greek Forest", TerrainPickerRegionType.Greek));
        animalList.Add(TerrainPickerRegionType.Greek, new AnimalCollective("Deer", "Wolf", "Boar",
            3, 2));
    }

    /// <summary>
    /// Sets the terrain fields from terrainList and the animal fields from its region's entry in
    /// animalList.
    /// </summary>
    private void GetTerrain(string terrainName)
    {
        TerrainData terrain = terrainList[terrainName];
        baseMix = terrain.BaseMix;
        cliffType = terrain.CliffType;
        forestType = terrain.ForestType;
        region = terrain.Region;

        AnimalCollective animals = animalList[region];
        huntableType = animals.HuntableType;
        predatorType = animals.PredatorType;
        dangerousType = animals.DangerousType;
        suggestedPredatorNum = animals.SuggestedPredatorNum;
        suggestedDangerousTypeNum = animals.SuggestedDangerousTypeNum;
    }

    /// <summary>
    /// Reads the player's tier from the GT_PlayerTier variable. No variable, or one that is not a
    /// whole number, keeps the starting tier; other tiers are held between the starting tier and
    /// the top tier. A tier's entry in the per-tier arrays is the tier less the starting tier.
    /// </summary>
    private void UtilsGT_PreInit()
    {
        int startingTier = _gtStartingPlayerLevel / _gtLevelsPerTier;
        int maxTier = _gtMaxPlayerLevel / _gtLevelsPerTier;
        _gtTierIndex = 0;
        int tier;
        if (int.TryParse(VariableGet(_gtPlayerTier, startingTier.ToString()), out tier))
        {
            _gtTierIndex = Math.Min(Math.Max(tier, startingTier), maxTier) - startingTier;
        }
    }

    /// <summary>
    /// Sets the nugget's hit points, melee DPS and ranged DPS for the player's tier, for player 0,
    /// who owns the nuggets.
    /// </summary>
    private void UtilsGT_Init()
    {
        TriggerEffect_ModifyProtounit(0, _gtNuggetUnit, ModifyProtoUnitFields.HitPoints,
            _gtNuggetHp[_gtTierIndex]);
        TriggerEffect_ModifyProtounit(0, _gtNuggetUnit, ModifyProtoUnitFields.MeleeDps,
            _gtNuggetMeleeDps[_gtTierIndex]);
        TriggerEffect_ModifyProtounit(0, _gtNuggetUnit, ModifyProtoUnitFields.RangedDps,
            _gtNuggetRangedDps[_gtTierIndex]);
    }

    /// <summary>
    /// Places 4 nuggets on Small, 16 on Large and 8 otherwise, as player 0, within half the map
    /// width of the centre.
    /// </summary>
    private void GenerateNuggets(string mapSize, Class playerClass, Class questTargets,
        Class classCliff)
    {
        int numNuggets = 8;
        if (string.Compare(mapSize, "Small", true) == 0)
        {
            numNuggets = 4;
        }
        else if (string.Compare(mapSize, "Large", true) == 0)
        {
            numNuggets = 16;
        }

        ObjectDef nuggetObj = new ObjectDef("Nugget");
        nuggetObj.AddItem(_gtNuggetUnit, 1, 0.0f);
        nuggetObj.SetMinDistance(0.0f);
        nuggetObj.SetMaxDistance(XFractionToMeters(0.5f));
        nuggetObj.AddConstraint(new ClassDistanceConstraint("nugget avoid all", Class.All, 2.0f));
        nuggetObj.AddConstraint(new ClassDistanceConstraint("nugget vs player", playerClass, 10.0f));
        nuggetObj.AddConstraint(new ClassDistanceConstraint("nugget vs quest target", questTargets,
            5.0f));
        nuggetObj.AddConstraint(new ClassDistanceConstraint("nugget vs cliff", classCliff, 10.0f));
        nuggetObj.AddConstraint(new TypeDistanceConstraint("nugget vs nugget", _gtNuggetUnit, 40.0f));
        nuggetObj.PlaceAtLoc(0, 0.5f, 0.5f, numNuggets);
    }
}
