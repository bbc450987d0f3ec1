/*
 * Builds the map step by step and provides the wrappers that emit trigger effects. Main reads the
 * map-size setting, sizes the map and the resource counts from it, and declares area classes and
 * distance constraints. It then places the players, a central quest area and the quest targets.
 * After that it lays down cliffs, forests, mines, hunt, predators, dangerous animals, berries and
 * nuggets. Each later placement is constrained against classes and types filled earlier, so the
 * order of these blocks decides what avoids what. Each TriggerEffect_ method adds one named effect
 * and then sets that effect's parameters by name.
 */
using System;
using System.Collections.Generic;

/*--
Nugget Defense Craziness Constants
--*/
public partial class RMScript : RandomMap
{
    /*--
    Nugget Defense Craziness
    --*/
    private readonly int _gtLevelsPerTier = 5;
    /// <summary>
    /// Read-only tuning values next to _gtLevelsPerTier; Main does not read any of the _gt fields.
    /// </summary>
    private readonly int _gtMaxPlayerLevel = 40;
    private readonly int _gtStartingPlayerLevel = 20;
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    /// <summary>
    /// Three parallel tables of five floats each, so any index used on them must stay in 0..4 or
    /// the access throws IndexOutOfRangeException.
    /// </summary>
    private readonly float[] _gtNuggetHp = { 150.0f, 180.0f, 225.0f, 450.0f, 700.0f };
    private readonly float[] _gtNuggetMeleeDps = { 0.18f, 0.18f, 0.27f, 0.55f, 0.70f };
    /// <summary>
    /// Matches the melee table from the third entry on; only the first two entries differ, 0.15
    /// against 0.18.
    /// </summary>
    private readonly float[] _gtNuggetRangedDps = { 0.15f, 0.15f, 0.27f, 0.55f, 0.70f };

/*--
Nugget Defense Craziness
--*/
private int _gtCurrentTrackingIndex = 1001;

/*---------------------------
Main Random Map Script Starts Here
---------------------------*/

// Terrains
public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
/// <summary>
/// Name passed to GetTerrain early in Main; changing this string changes which terrain entry is
/// requested.
/// </summary>
private string m_DefaultTerrain = "Greek Rocky";

// Set up possible huntable animal lists
public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

// Map Size
string m_MapSize = "Standard";

// Lighting
string m_MapType = "grass";

// Area Classes
Class playerGroupingClass = new Class("player Grouping");
    
/// <summary>
/// Tile budgets per map size. Main copies the Small or Large value into m_PlayerTiles, and any
/// other size keeps the Standard value of 22000.
/// </summary>
private int m_PlayerTiles = 22000;
private int m_PlayerTilesS = 12000;
private int m_PlayerTilesL = 34000;
/// <summary>
/// Scales the forest, gold, stone, predator, dangerous-animal and berry counts in Main: 1 on Small,
/// 2 on Standard, 4 on Large, so Large gets four times the Small counts.
/// </summary>
private int m_MapSizeMultiplier = 2;
private int m_MapSizeMultiplierS = 1;
private int m_MapSizeMultiplierL = 4;

/// <summary>
/// Shorthand overload that always passes "Absolute" as the relativity.
/// </summary>
public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta)
{
  TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");
}
    
/// <summary>
/// Field is sent as the integer value of the ModifyProtoUnitFields member, not as its name.
/// </summary>
public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta, 
  string strRelativity)
{
  // Every wrapper here calls AddTriggerEffect first and then the parameter setters, which name no
  // effect themselves. The effect names and parameter keys are plain strings, so a misspelling is
  // not caught at compile time.
  AddTriggerEffect("Modify ProtoUnit");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ProtoUnit", strUnit, false);
  SetTriggerEffectParamInt("Field", (int)field, false);
  SetTriggerEffectParamFloat("Delta", delta, false);
  SetTriggerEffectParam("Relativity", strRelativity, false);
}

public void TriggerEffect_UnforbidAndEnableUnit(int playerID, string strUnit)
{
  AddTriggerEffect("Unforbid and Enable Unit");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ProtoUnit", strUnit, false);
}

/// <summary>
/// This effect and the two destroy effects below use the key "Player", while most other wrappers
/// use "PlayerID". The key has to match what the named effect reads.
/// </summary>
public void TriggerEffect_SetPlayerDefeated(int playerID)
{
  AddTriggerEffect("Set Player Defeated");
  SetTriggerEffectParamInt("Player", playerID, false);
}

public void TriggerEffect_PlayerDestroyAllUnits(int playerID)
{
  AddTriggerEffect("Player Destroy All Units");
  SetTriggerEffectParamInt("Player", playerID, false);
}

public void TriggerEffect_PlayerDestroyAllBuildings(int playerID)
{
  AddTriggerEffect("Player Destroy All Buildings");
  SetTriggerEffectParamInt("Player", playerID, false);
}

/// <summary>
/// Boolean options are passed as strings here and in several other wrappers (strFlashBool,
/// strBoolAttackMove, strBoolClear), so the caller supplies the text form.
/// </summary>
public void TriggerEffect_FlareMinimap(int playerID, float duration, string strPos, string strFlashBool)
{
  AddTriggerEffect("Flare Minimap");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParamFloat("Duration", duration, false);
  SetTriggerEffectParam("Position", strPos, false);
  SetTriggerEffectParam("Flash", strFlashBool, false);
}

public void TriggerEffect_FlashUI(string strName, int flashLimit, float colorR, float colorG, float colorB)
{
  AddTriggerEffect("Flash UI");
  SetTriggerEffectParam("Name", strName, false);
  SetTriggerEffectParamInt("FlashLimit", flashLimit, false);
  SetTriggerEffectParamFloat("ColorR", colorR, false);
  SetTriggerEffectParamFloat("ColorG", colorG, false);
  SetTriggerEffectParamFloat("ColorB", colorB, false);
}

/// <summary>
/// startTime and endTime are written under the "Start" and "Stop" keys.
/// </summary>
public void TriggerEffect_CounterAddTimer(string strName, int startTime, int endTime, string strMsg, int eventID)
{
  AddTriggerEffect("Counter:Add Timer");
  SetTriggerEffectParam("Name", strName, false);
  SetTriggerEffectParamInt("Start", startTime, false);
  SetTriggerEffectParamInt("Stop", endTime, false);
  SetTriggerEffectParam("Msg", strMsg, false);
  SetTriggerEffectParamInt("Event", eventID, false);
}

public void TriggerEffect_SetLighting(string setName, float fadeTime)
{
    AddTriggerEffect("Set Lighting");
    SetTriggerEffectParam("SetName", setName, false);
    SetTriggerEffectParamFloat("FadeTime", fadeTime, false);
}

/// <summary>
/// Army effects identify the army by the pair of owning player and army id, passed through
/// SetTriggerEffectParamArmy rather than as a single int.
/// </summary>
public void TriggerEffect_ArmyBuildBuilding(int armyPlayerID, int armyID, string strUnit, string strPos)
{
  AddTriggerEffect("Army Build Building");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("ProtoUnit", strUnit, false);
  SetTriggerEffectParam("DstPoint", strPos, false);
}

public void TriggerEffect_ArmyFlash(int armyPlayerID, int armyID, float duration)
{
  AddTriggerEffect("Army Flash");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParamFloat("Duration", duration, false);
}

public void TriggerEffect_ArmyConvert(int armyPlayerID, int armyID, int playerIDConvert)
{
  AddTriggerEffect("Army Convert");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParamInt("PlayerID", playerIDConvert, false);
}

public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove)
{
  AddTriggerEffect("Army Move");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("DstPoint", strDestPos, false);
  SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
}

/// <summary>
/// Same as the four-argument ArmyMove but also sets "EventID". The other overload leaves that key
/// unset.
/// </summary>
public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove,
  int eventID)
{
  AddTriggerEffect("Army Move");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("DstPoint", strDestPos, false);
  SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
  SetTriggerEffectParamInt("EventID", eventID, false);
}

/// <summary>
/// Delegates to the full overload with heading 0.
/// </summary>
public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, 
  string strPos, int count, string strBoolClear)
{
  TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, 
    strBoolClear);
}

public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, 
  string strPos, int count, int heading, string strBoolClear)
{
  AddTriggerEffect("Army Deploy");
  SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
  SetTriggerEffectParam("ProtoName", strUnit, false);
  SetTriggerEffectParam("Location", strPos, false);
  SetTriggerEffectParamInt("Count", count, false);
  SetTriggerEffectParamInt("Heading", heading, false);
  SetTriggerEffectParam("Clear", strBoolClear, false);
}

public void TriggerEffect_ArmySetStance(int armyPlayerID, int armyID, string stanceStr)
{
    AddTriggerEffect("Army Set Stance");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParam("Stance", stanceStr, false);
}

public void TriggerEffect_Diplomacy(int player1ID, string strStatus, int player2ID)
{
  AddTriggerEffect("Diplomacy");
  SetTriggerEffectParamInt("Player1", player1ID, false);
  SetTriggerEffectParam("Status", strStatus, false);
  SetTriggerEffectParamInt("Player2", player2ID, false);
}

/// <summary>
/// Uses the same three keys as TriggerEffect_Diplomacy; only the effect name differs.
/// </summary>
public void TriggerEffect_DiplomacyOneWay(int player1ID, string strStatus, int player2ID)
{
  AddTriggerEffect("Diplomacy One Way");
  SetTriggerEffectParamInt("Player1", player1ID, false);
  SetTriggerEffectParam("Status", strStatus, false);
  SetTriggerEffectParamInt("Player2", player2ID, false);
}

public void TriggerEffect_GrantResources(int playerID, string strResource, int amount)
{
  AddTriggerEffect("Grant Resources");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ResName", strResource, false);
  SetTriggerEffectParamInt("Amount", amount, false);
}

/// <summary>
/// The revealer is registered under strRevealerName, the same key that
/// TriggerEffect_RevealerSetActiveState uses to address it later.
/// </summary>
public void TriggerEffect_RevealerCreate(int playerID, string strRevealerName, string strPos, 
  float distLOS, string strBoolBlackmapOnly)
{
	AddTriggerEffect("Revealer : Create");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("RevealerName", strRevealerName, false);
  SetTriggerEffectParam("RevealerLoc", strPos, false);
  SetTriggerEffectParamFloat("RevealerLOS", distLOS, false);
  SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly, false);
}

public void TriggerEffect_RevealerSetActiveState(string strRevealerName, string strBool)
{
  AddTriggerEffect("Revealer : Set Active State");
  SetTriggerEffectParam("RevealerName", strRevealerName, false);
  SetTriggerEffectParam("ActiveState", strBool, false);
}

public void TriggerEffect_AIFunc(int playerID, string strFuncName, int parameter)
{
  AddTriggerEffect("AI Func");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("FnName", strFuncName, false);
  SetTriggerEffectParamInt("Parameter", parameter, false);
}

/// <summary>
/// Unlike TriggerEffect_UnitCreate, this one also sends a count and a heading.
/// </summary>
public void TriggerEffect_UnitCreateMulti(int playerID, string strUnit, string strPos, 
  int count, int heading)
{
  AddTriggerEffect("Unit Create Multi");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ProtoName", strUnit, false);
  SetTriggerEffectParam("Location", strPos, false);
  SetTriggerEffectParamInt("Count", count, false);
  SetTriggerEffectParamInt("Heading", heading, false);
}

public void TriggerEffect_UnitCreate(int playerID, string strUnit, string strPos)
{
  AddTriggerEffect("Unit Create");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParam("ProtoName", strUnit, false);
  SetTriggerEffectParam("Location", strPos, false);
}

public void TriggerEffect_SetTechStatus(int playerID, int techID, int statusToSet)
{
  AddTriggerEffect("Set Tech Status");
  SetTriggerEffectParamInt("PlayerID", playerID, false);
  SetTriggerEffectParamInt("TechID", techID, false);
  SetTriggerEffectParamInt("Status", statusToSet, false);
}

/// <summary>
/// The argument is named triggerID but is written to the "EventID" key.
/// </summary>
public void TriggerEffect_FireEvent(int triggerID)
{
  AddTriggerEffect("Fire Event");
  SetTriggerEffectParamInt("EventID", triggerID, false);
}

public void TriggerEffect_RenderFogBlackMap(string boolShowFog, string boolShowBlackMap)
{
    AddTriggerEffect("Render Fog/Black Map");
    SetTriggerEffectParam("Fog", boolShowFog, false);
    SetTriggerEffectParam("Black", boolShowBlackMap, false);
}

public void TriggerEffect_PlaySoundSet(string strSetName)
{
    AddTriggerEffect("Play SoundSet");
    SetTriggerEffectParam("SetName", strSetName, false);
}

/// <summary>
/// The target is set through SetTriggerEffectParamUnit, so it takes a unit id rather than a player
/// id.
/// </summary>
public void TriggerEffect_AttachEffect(int unitID, string filename)
{
    AddTriggerEffect("Attach Effect");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParam("Filename", filename, false);
}

/* Quest Strings */
private string m_PopupTextResourceBonus = "{61954}";

    // Quest Tracking Index
    private int m_CurrentCTTriggerIndex = 1001;

    /// <summary>
    /// Starts at 1001 like m_CurrentCTTriggerIndex and _gtCurrentTrackingIndex; each is a separate
    /// counter.
    /// </summary>
    private int m_CurrentCHTriggerIndex = 1001;

// Tech Progression Info
private int m_TechStatusActive = 2;
private int m_TechStatusObtainable = 1;
/// <summary>
/// Eight entries, one per row of each of the three tables below.
/// </summary>
private int[] m_TechData_Start = new int[] {74, 113, 780, 833, 1916, 1420, 1576, 2364};
/// <summary>
/// Eight rows of three ids, so a [row, col] read needs row in 0..7 and col in 0..2 or it throws.
/// </summary>
private int[,] m_TechData_Age = new int[,] 
    {
        {0,1,2},
        {110,111,112},
        {773,774,775},
        {830,831,832},
        {1917,1918,1919},
        {1483,1418,1419},
        {1573,1574,1575},
        {2365,2366,2367}
    };
/// <summary>
/// Same shape as m_TechData_Age. Row 1 is identical to that table, and rows 0, 4, 5 and 7 share
/// only their first id with it.
/// </summary>
private int[,] m_TechData_ChampionAge = new int[,] 
    {
        {0,1498,1179},
        {110,111,112},
        {1777,1499,1181},
        {1757,1500,1180},
        {1917,1992,1993},
        {1483,1501,1505},
        {1744,1646,1648},
        {2365,2467,2468}
    };
/// <summary>
/// Same eight-by-three shape, holding -1 in every slot except all of row 1 and the first slot of
/// row 5.
/// </summary>
private int[,] m_TechData_DummyAge = new int[,]
    {
        {-1, -1, -1},
        {442, 443, 444},
        {-1, -1, -1},
        {-1, -1, -1},
        {-1, -1, -1},
        {1484, -1, -1},
        {-1, -1, -1},
        {-1, -1, -1}
    };


    public override void Main()
    {
      // UtilsGT_PreInit runs before the map size is read or the map is created; UtilsGT_Init is
      // called much later, after the quest targets are placed.
      UtilsGT_PreInit();

      // Text
      SetStatusText("", 0.01f);

      m_MapSize = VariableGet("mapSize", m_MapSize);
      // The comparison ignores case, so "small" or "LARGE" also match. Any other string, including
      // "Standard", keeps 22000 tiles and a multiplier of 2.
      if (string.Compare(m_MapSize, "Small", true) == 0)
      {
        m_PlayerTiles = m_PlayerTilesS;
        m_MapSizeMultiplier = m_MapSizeMultiplierS;
      }
      else if (string.Compare(m_MapSize, "Large", true) == 0)
      {
        m_PlayerTiles = m_PlayerTilesL;
        m_MapSizeMultiplier = m_MapSizeMultiplierL;
      }

        // The side is twice the square root of the tile budget, truncated to an int: 12000 gives
        // 219, 22000 gives 296 and 34000 gives 368 meters. The budget does not change with the
        // number of players.
        int mapSide = (int)(2 * Math.Sqrt(m_PlayerTiles));
        Info("Map size=" + mapSide + "m x " + mapSide + "m");

        // Set size
        SetMapSize(mapSide, mapSide);

        // Picks the default terrain and water
        GetTerrain(m_DefaultTerrain);

        // Global elevation
        SetMapElevationParameters(cElevTurbulence, 0.02f, 7, 0.5f, 8);

        // Global inits
        InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);
        // m_MapType is still "grass" here; nothing in Main changes it.
        SetMapType(m_MapType);

        // Text
        SetStatusText("", 0.1f);

        /*---------------------------
        Map Classes
        ---------------------------*/

        // Player class
        Class playerClass = new Class("player");

        // Cliff class
        Class classCliff = new Class("classCliff");

        // Forest Class
        Class classForest = new Class("forest");

        // Quest targets
        Class questTargets = new Class("questTargets");

        /*--
        -- Constraints
        --*/


        // Avoid all classes ==========================================
        Constraint avoidAll = new ClassDistanceConstraint("avoid all", 
             Class.All, 2.0f);

        // Keep Away from player's class ==========================================
        Constraint avoidPlayer = new ClassDistanceConstraint("keep away from the player", playerClass, 10.0f);
        // Three player-distance radii are in use: 10 for mines and hunt, 25 for forests, and 60
        // for small cliffs, predators and berries.
        Constraint randomAvoidPlayer = new ClassDistanceConstraint("keep away from the player long", playerClass, 60.0f);
        Constraint randomAvoidPlayerMid = new ClassDistanceConstraint("keep away from the player medium", playerClass, 25.0f);

        // Avoid land ==================================================
        Constraint avoidLand = new TerrainDistanceConstraint("land constraint", "Land", true, 2.0f);

        // Avoid Cliffs ====================================================
        Constraint avoidCliff = new ClassDistanceConstraint("avoid cliffs", 
             classCliff, 10.0f);
        // Spacing between cliff areas, much wider than the 10 that avoidCliff gives other
        // placements. The single-player area is also in classCliff, so small cliffs built later
        // keep this distance from it too.
        Constraint cliffvsCliff = new ClassDistanceConstraint("cliff vs cliff", 
             classCliff, 50.0f);

        // Forests ===========================================
        Constraint forestConstraint = new TypeDistanceConstraint("forest", "resource", 4.0f);
        // Forest areas keep 20 from each other, and a buffer distance of 30 is set on this
        // constraint just below.
        Constraint forestAvoidForest = new ClassDistanceConstraint("forest vs forest", 
             classForest, 20.0f);
        forestAvoidForest.SetBufferDistance(30);

        // Gold vs Gold =============================================
        Constraint goldConstraint = new TypeDistanceConstraint("gold vs gold", 
             "MineGold", 75.0f);

        // Stone vs Stone =============================================
        Constraint stoneConstraint = new TypeDistanceConstraint("stone vs stone", 
             "MineStone", 75.0f);

        // Deer vs Deer ================================================
        Constraint deerConstraint = new TypeDistanceConstraint("deer vs deer", 
             huntableType, 40.0f);
        // The shorter 15 spacing used by predators against huntable animals.
        Constraint shortDeerConstraint = new TypeDistanceConstraint("short deer constraint", 
             huntableType, 15.0f);        
             
        // Predator vs Predator ========================================
        Constraint predatorConstraint = new TypeDistanceConstraint("predator vs predator", 
          predatorType, 60.0f);

        // Berry vs Berry ===============================================
        Constraint berryConstraint = new TypeDistanceConstraint("berry vs berry", 
             "BerryBush", 40.0f);

        // Fish vs Fish ================================================
        Constraint fishConstraint = new TypeDistanceConstraint("fish vs fish", 
             "Resource_Fish", 15.0f);

        // Deer vs Gold/Stone ==========================================
        Constraint deerAvoidGold = new TypeDistanceConstraint("deer vs gold", 
             "gold", 5.0f);
        // The three deer avoidance constraints share a buffer of 10 around their 5 or 6 spacing.
        // Predators reuse deerAvoidTree as well.
        deerAvoidGold.SetBufferDistance(10.0f);

        Constraint deerAvoidStone = new TypeDistanceConstraint("deer vs stone", 
             "stone", 5.0f);
        deerAvoidStone.SetBufferDistance(10.0f);
        Constraint deerAvoidTree = new TypeDistanceConstraint("deer vs tree", 
             "tree", 6.0f);
        deerAvoidTree.SetBufferDistance(10.0f);

        // Dangerous vs Dangerous
        Constraint dangerousConstraint = new TypeDistanceConstraint("dangerous vs dangerous", 
             dangerousType, 60.0f);
        // Dangerous animals keep 10 from forest areas, which are already built by the time these
        // animals are placed.
        Constraint dangerousAvoidForest = new ClassDistanceConstraint("dangerous vs forest", 
             classForest, 10.0f);

        // Quest target constraints
        Constraint questTargetConstraint = new ClassDistanceConstraint(
            "quest target constraint", questTargets, 5.0f);
        // The wider spacing of 20 from quest targets is used only by predators. Every other
        // placement uses the 5 of questTargetConstraint.
        Constraint farQuestTargetConstraint = new ClassDistanceConstraint(
            "quest target constraint far", questTargets, 20.0f);

        // Text
        SetStatusText("", 0.3f);

        /*---------------------------
        Map Placement
        ---------------------------*/

        // Create players using teams
        SetPlacementTeam(0);
        // SetPlacementTeam and SetTeamSpacingModifier come before PlacePlayersCircular so that
        // they are in force when the players are placed.
        SetTeamSpacingModifier(0.6f);
        PlacePlayersCircular(0.35f, 0.35f, 0.0f);

        // Player areas
		if(cNumberPlayers == 1)
		{
			// With exactly one player, a dedicated 1100-tile area with a cliff edge replaces
			// CreatePlayerAreas. It is added to both playerClass and classCliff, so later cliffs
			// and anything using avoidCliff keep clear of it.
			Area playerArea1 = new Area("Player1");
			playerArea1.SetAsPlayersArea(1);
			playerArea1.SetSize(AreaTilesToFraction(1100), AreaTilesToFraction(1100));
			playerArea1.AddToClass(playerClass);
			playerArea1.SetCliffType(cliffType);
			playerArea1.SetMix(baseMix);
			playerArea1.AddToClass(classCliff);
			playerArea1.AddConstraint(avoidCliff);
			playerArea1.SetCliffEdge(2, 0.45f, 0.2f, 1, 0);
			playerArea1.SetCliffHeight(6, 1, 1);
			playerArea1.SetMinBlobs(2);
			playerArea1.SetMaxBlobs(3);
			playerArea1.SetMinBlobDistance(10.0f);
			playerArea1.SetMaxBlobDistance(15.0f);
			playerArea1.SetSmoothDistance(15);
			playerArea1.SetCoherence(0.9f);
			playerArea1.SetToPlayerLoc(1);
			playerArea1.SetWarnFailure(false);
            
            // Reset the quest area center
            SetQuestTargetPlaceAtCenter("Player1", true);
			// SetQuestTargetPlaceAtCenter is called for "Player1" after all settings are applied
			// but before Build.
			playerArea1.Build();
		}
		else
		{
        // Any count other than one, zero included, goes through CreatePlayerAreas.
        CreatePlayerAreas(playerClass, 100, false);
		}

        // Text
        SetStatusText("", 0.4f);

        /*---------------------------
        Quest Areas
        ---------------------------*/

        // Center
        Area centerArea = new Area("Quest_Area_A");
        // A fixed 400-tile quest area at the exact map center with full coherence; it is built
        // after the player areas.
        centerArea.SetQuest(true);
        centerArea.SetSize(AreaTilesToFraction(400), AreaTilesToFraction(400));
        centerArea.SetLocation(0.5f, 0.5f);
        centerArea.SetCoherence(1.0f);
        centerArea.Build();

        /*---------------------------
        Exernal Objects (Quest)
        ---------------------------*/

        PlaceExternalObjects(questTargets, 0);

        // Initialize each of the quest-specific mechanics and settings
        UtilsGT_Init();

        // Text
        SetStatusText("", 0.5f);


         /*---------------------------
        Map Area
        ---------------------------*/

        /* Small Cliff Area */

        int iNumberSmallCliff = 8;

        // The count stays at 8 whatever the map size.
        for(int i=0; i<iNumberSmallCliff; i++)
        {
            Area areaSmallCliff = new Area("small cliff" + i);
            areaSmallCliff.SetSize(AreaTilesToFraction(150), AreaTilesToFraction(200));
            areaSmallCliff.SetWarnFailure(false);
            areaSmallCliff.SetCliffType(cliffType);
            areaSmallCliff.SetMix(baseMix);
            areaSmallCliff.AddToClass(classCliff);
            areaSmallCliff.AddConstraint(cliffvsCliff);
            areaSmallCliff.AddConstraint(avoidAll);
            areaSmallCliff.AddConstraint(randomAvoidPlayer);
            areaSmallCliff.AddConstraint(questTargetConstraint);
            areaSmallCliff.SetCliffEdge(1, 1, 0.0f, 1, 0);
            areaSmallCliff.SetCliffHeight(8, 1, 1);
            areaSmallCliff.SetMinBlobs(2);
            areaSmallCliff.SetMaxBlobs(3);
            areaSmallCliff.SetMinBlobDistance(5.0f);
            areaSmallCliff.SetMaxBlobDistance(15.0f);
            areaSmallCliff.SetCoherence(0.70f);
            areaSmallCliff.SetSmoothDistance(10);
            // A failed Build increments m_FailCount and continue moves on to the next index, so
            // the failed cliff is not rebuilt and fewer than 8 may appear. Five failures in a row
            // end the loop, and a success resets the count.
            if (!areaSmallCliff.Build())
            {
                // Failed, try again
                m_FailCount++;
                if (m_FailCount < 5)
                {
                    continue;
                }
                else
                {
                    // too many fails, move on
                    break;
                }
            }
            else
            {
                m_FailCount = 0;
            }
        }

        // Text
        SetStatusText("", 0.6f);

        // Forests
        int numForest = 6 * m_MapSizeMultiplier;
        // Reset because the cliff loop can leave it nonzero; without this, the forest loop could
        // stop after fewer than five of its own failures.
        m_FailCount = 0;
        // Builds 6, 12 or 24 forests on Small, Standard and Large, with the same five-in-a-row
        // failure rule as the cliffs.
        for (int i=0; i<numForest; i++)
        {
          Area forestArea = new Area("forest"+i);
          forestArea.SetWarnFailure(false);
          forestArea.SetSize(AreaTilesToFraction(150), AreaTilesToFraction(200));
          forestArea.SetForestType(forestType);
          forestArea.SetForestDensity(1);
          forestArea.SetForestClumpiness(0.00f);
          forestArea.SetForestUnderbrush(0.00f);
          forestArea.SetMinBlobs(2);
          forestArea.SetMaxBlobs(4);
          forestArea.SetMinBlobDistance(5.0f);
          forestArea.SetMaxBlobDistance(20.0f);
          forestArea.SetCoherence(0.15f);
          forestArea.SetSmoothDistance(4);
          forestArea.AddToClass(classForest);
          forestArea.AddConstraint(avoidAll);
          forestArea.AddConstraint(forestAvoidForest);
          forestArea.AddConstraint(forestConstraint);
          forestArea.AddConstraint(avoidCliff);
          forestArea.AddConstraint(questTargetConstraint);
          forestArea.AddConstraint(randomAvoidPlayerMid);
          forestArea.SetConstraintBufferParameters(2, 0.1f, 0.9f);
          if (!forestArea.Build())
            {
                // Failed, try again
                m_FailCount++;
                if (m_FailCount < 5)
                {
                    continue;
                }
                else
                {
                    // too many fails, move on
                    break;
                }
            }
            else
            {
                m_FailCount = 0;
            }
        }


        // Text
        SetStatusText("", 0.7f);


        // Gold
        int numGold = 7 * m_MapSizeMultiplier;
        ObjectDef goldObj = new ObjectDef("GoldMine");
        goldObj.AddItem("MineGold", 1, 0.0f);
        goldObj.SetMinDistance(0.0f);
        goldObj.SetMaxDistance(XFractionToMeters(0.5f));
        goldObj.AddConstraint(avoidAll);
        goldObj.AddConstraint(avoidPlayer);
        goldObj.AddConstraint(goldConstraint);
        goldObj.AddConstraint(questTargetConstraint);
        goldObj.AddConstraint(avoidCliff);
        // Places 7, 14 or 28 gold mines around the map center within half the map width, 75 apart
        // from each other and 10 from players.
        goldObj.PlaceAtLoc(0, 0.5f, 0.5f, numGold);

        // Stone
        int numStone = 5 * m_MapSizeMultiplier;
        ObjectDef stoneObj = new ObjectDef("StoneMine");
        stoneObj.AddItem("MineStone", 1, 0.0f);
        stoneObj.SetMinDistance(0.0f);
        stoneObj.SetMaxDistance(XFractionToMeters(0.5f));
        stoneObj.AddConstraint(avoidAll);
        stoneObj.AddConstraint(avoidPlayer);
        stoneObj.AddConstraint(stoneConstraint);
        stoneObj.AddConstraint(questTargetConstraint);
        stoneObj.AddConstraint(avoidCliff);
        // Places 5, 10 or 20 stone mines under the same rules as gold. The 75 spacing applies only
        // stone to stone, so gold and stone are kept apart only by avoidAll.
        stoneObj.PlaceAtLoc(0, 0.5f, 0.5f, numStone);

        // Text
        SetStatusText("", 0.8f);


		
        // Generic Hunting Zone
        int niHuntGroups = RandInt(6,8);
        // Runs 7 × cNumberPlayers − 1 times because i starts at 1: 6 areas for one player, 13 for
        // two. niHuntGroups is rolled once above and shared by every area.
        for (int i=1; i<(7 * cNumberPlayers); i++)
        {
            GenericHuntingArea huntingArea = new GenericHuntingArea(region, huntableType, 
                niHuntGroups);
            huntingArea.MainArea.AddConstraint(avoidPlayer);
            huntingArea.MainArea.AddConstraint(questTargetConstraint);
            huntingArea.MainArea.AddConstraint(deerConstraint);
            huntingArea.MainArea.AddConstraint(deerAvoidGold);
            huntingArea.MainArea.AddConstraint(deerAvoidStone);
            huntingArea.MainArea.AddConstraint(deerAvoidTree);
            huntingArea.MainArea.AddConstraint(avoidCliff);
            huntingArea.Place();
        }

        // Text
        SetStatusText("", 0.83f);

        // Predator Resource
        int numPred;
        ObjectDef predatorFood = new ObjectDef("predator");
        numPred = RandInt(1, suggestedPredatorNum);
        predatorFood.AddItem(predatorType, numPred, 2.0f);
        predatorFood.SetMinDistance(0);
        predatorFood.SetMaxDistance(XFractionToMeters(0.50f));
        predatorFood.AddConstraint(avoidAll);
        predatorFood.AddConstraint(avoidCliff);
        predatorFood.AddConstraint(deerAvoidTree);
        predatorFood.AddConstraint(predatorConstraint);
        predatorFood.AddConstraint(shortDeerConstraint);
        predatorFood.AddConstraint(randomAvoidPlayer);
        predatorFood.AddConstraint(farQuestTargetConstraint);

        predatorFood.PlaceAtLoc(0, 0.5f, 0.5f, 3 * m_MapSizeMultiplier);

        // Text
        SetStatusText("", 0.86f);


        /*---------------------------
        Dangerous Animals 
        ---------------------------*/

        ObjectDef dangerousFood = new ObjectDef("dangerous");
        // Every placement in the loop below uses the same group size, suggestedDangerousTypeNum.
        dangerousFood.AddItem(dangerousType, suggestedDangerousTypeNum, 4.0f);
        dangerousFood.SetMinDistance(0);
        dangerousFood.SetMaxDistance(XFractionToMeters(0.50f));
        dangerousFood.AddConstraint(avoidAll);
        dangerousFood.AddConstraint(dangerousConstraint);
        dangerousFood.AddConstraint(dangerousAvoidForest);
        dangerousFood.AddConstraint(avoidCliff);
        dangerousFood.AddConstraint(questTargetConstraint);

        // The loop starts at 1, so 3 * m_MapSizeMultiplier - 1 placements run: 2 on Small, 5 on
        // Standard, 11 on Large.
        for (int i=1; i<(3 * m_MapSizeMultiplier); i++)
        {
        // Each call places one copy of dangerousFood's item set, still subject to all of its
        // constraints.
        dangerousFood.PlaceAtLoc(0, 0.5f, 0.5f, 1);
        }

        // Text
        SetStatusText("", 0.89f);

        /*---------------------------
        Berries
        ---------------------------*/

        int numBerries = -1;
        ObjectDef berryBush = new ObjectDef("BerryBush");
        // Gives 3, 6 or 12 placements, each of 4 bushes, spaced 40 apart and 60 from players.
        numBerries = 3 * m_MapSizeMultiplier;
        berryBush.AddItem("BerryBush", 4, 3.0f);
        berryBush.SetMinDistance(0.0f);
        berryBush.SetMaxDistance(XFractionToMeters(0.5f));
        berryBush.AddConstraint(avoidAll);
        berryBush.AddConstraint(berryConstraint);
        berryBush.AddConstraint(randomAvoidPlayer);
        berryBush.AddConstraint(questTargetConstraint);
        berryBush.AddConstraint(avoidCliff);

        berryBush.PlaceAtLoc(0, 0.5f, 0.5f, numBerries);

        // Text
        SetStatusText("", 0.98f);

         /*---------------------------
        Nuggets
        ---------------------------*/

        GenerateNuggets(m_MapSize, playerClass, questTargets, classCliff);

        // Text
        SetStatusText("", 1.0f);
    }


}
