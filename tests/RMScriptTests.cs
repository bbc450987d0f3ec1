using System.Collections.Generic;
using System.Linq;
using Xunit;

public class RMScriptTests
{
    // Runs the script as the example does and returns what the engine stand-in recorded.
    private static List<string> Run(string mapSize, int players, string tier = null)
    {
        RMScript script = new RMScript();
        if (mapSize != null)
        {
            script.Variables["mapSize"] = mapSize;
        }
        if (tier != null)
        {
            script.Variables["GT_PlayerTier"] = tier;
        }
        script.cNumberPlayers = players;
        script.Main();
        return script.Records;
    }

    [Theory]
    [InlineData("Small", 219, 1, 4)]
    [InlineData("large", 368, 4, 16)]
    [InlineData("Huge", 296, 2, 8)]
    public void MapSizeScalesSideAndObjectCounts(string mapSize, int side, int multiplier, int nuggets)
    {
        List<string> records = Run(mapSize, 2);
        Assert.Contains("Info: Map size=" + side + "m x " + side + "m", records);
        Assert.Equal(6 * multiplier, records.Count(r => r.StartsWith("Area forest")));
        Assert.Contains("Place GoldMine: MineGold x1 count=" + 7 * multiplier + " player=0", records);
        Assert.Contains("Place StoneMine: MineStone x1 count=" + 5 * multiplier + " player=0", records);
        Assert.Contains("Place BerryBush: BerryBush x4 count=" + 3 * multiplier + " player=0", records);
        // "large" still gives 16 because GenerateNuggets compares without case, and "Huge" matches
        // neither name, so it keeps the default 8.
        Assert.Contains("Place Nugget: Nugget x1 count=" + nuggets + " player=0", records);
    }

    [Fact]
    public void PlayerLayoutFollowsPlayerCount()
    {
        List<string> single = Run(null, 1);
        Assert.Contains("Area Player1 mix=Greek Rocky Mix cliff=Greek Cliff", single);

        List<string> three = Run(null, 3);
        Assert.Equal(new[] { "Area Player1", "Area Player2", "Area Player3" },
            three.Where(r => r.StartsWith("Area Player")));
        Assert.Equal(20, three.Count(r => r.StartsWith("Herd: ")));
    }

    [Fact]
    public void TerrainAndAnimalsReachAreasAndPlacements()
    {
        List<string> records = Run("Standard", 2);
        Assert.Contains("Land mix: Greek Rocky Mix", records);
        Assert.All(records.Where(r => r.StartsWith("Area small cliff")),
            r => Assert.EndsWith(" mix=Greek Rocky Mix cliff=Greek Cliff", r));
        Assert.All(records.Where(r => r.StartsWith("Area forest")),
            r => Assert.EndsWith(" forest=Greek Forest", r));
        Assert.All(records.Where(r => r.StartsWith("Herd: ")), r => Assert.StartsWith("Herd: Deer x", r));
        Assert.Single(records, r => r.StartsWith("Place predator: Wolf x"));
        // x2 is the Greek entry's suggested dangerous number from the constructor's animalList.
        Assert.Equal(5, records.Count(r => r == "Place dangerous: Boar x2 count=1 player=0"));
    }

    /// <summary>
    /// "x" fails int.TryParse in UtilsGT_PreInit, so the index stays 0 and matches the null row,
    /// which reads the starting tier as its default. "2" expects that same row, so after Math.Max
    /// it sits on the starting tier.
    /// </summary>
    [Theory]
    [InlineData(null, "150", "0.18", "0.15")]
    [InlineData("6", "225", "0.27", "0.27")]
    [InlineData("12", "700", "0.7", "0.7")]
    [InlineData("2", "150", "0.18", "0.15")]
    [InlineData("x", "150", "0.18", "0.15")]
    public void PlayerTierSetsNuggetStats(string tier, string hp, string meleeDps, string rangedDps)
    {
        string prefix = "Effect Modify ProtoUnit: PlayerID=0 ProtoUnit=Nugget Field=";
        // Field=0, 1 and 2 are the HitPoints, MeleeDps and RangedDps positions of
        // ModifyProtoUnitFields, in the order UtilsGT_Init sets them.
        Assert.Equal(new[]
            {
                prefix + "0 Delta=" + hp + " Relativity=Absolute",
                prefix + "1 Delta=" + meleeDps + " Relativity=Absolute",
                prefix + "2 Delta=" + rangedDps + " Relativity=Absolute"
            },
            Run("Standard", 1, tier).Where(r => r.StartsWith("Effect ")));
    }

    [Fact]
    public void TriggerHelpersRecordTheirEffects()
    {
        RMScript script = new RMScript();
        // AddTriggerEffect opens one record per effect, and each parameter call appends name=value
        // to it. Heading=0 is not an argument, so the helper supplies it. Main() never runs, so
        // Records holds only these two lines.
        script.TriggerEffect_ArmyDeploy(1, 2, "Soldier", "10,20", 3, "true");
        script.TriggerEffect_PlayerDestroyAllUnits(2);
        Assert.Equal(new[]
            {
                "Effect Army Deploy: SrcArmy=1:2 ProtoName=Soldier Location=10,20 Count=3 Heading=0 Clear=true",
                "Effect Player Destroy All Units: Player=2"
            },
            script.Records);
    }
}
