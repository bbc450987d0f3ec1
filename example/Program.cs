// Plays the engine's part: creates the script, hands it its variables and player count, calls
// Main() and prints what the engine stand-in recorded.
// Arguments: [mapSize] [players] [GT_PlayerTier] [seed]
using System;

RMScript script = new RMScript();
if (args.Length > 0)
{
    script.Variables["mapSize"] = args[0];
}
script.cNumberPlayers = args.Length > 1 ? int.Parse(args[1]) : 1;
if (args.Length > 2)
{
    script.Variables["GT_PlayerTier"] = args[2];
}
script.SetSeed(args.Length > 3 ? int.Parse(args[3]) : 1);
script.Main();
foreach (string line in script.Records)
{
    Console.WriteLine(line);
}
