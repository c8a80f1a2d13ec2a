// The start: plays the game from commands on standard input, one a line (see README.md). An
// optional argument names the build type (Free, Premium, Custom, CustomWithQuit, CustomWithIAP).
using System;
using UnityEngine;

World.Register(args.Length > 0 ? Enum.Parse<eEXTERNAL_Build_Type>(args[0]) : eEXTERNAL_Build_Type.Free);
Session.Start();
Console.WriteLine(Session.State());
string line;
while (!Host.HasQuit && (line = Console.ReadLine()) != null)
{
	if (line.Trim().Length == 0)
	{
		continue;
	}
	Console.WriteLine("> " + line);
	Console.WriteLine(Session.Run(line) ? Session.State() : "unknown command: " + line);
}
if (Host.HasQuit)
{
	Console.WriteLine("the player quit");
}
