// Starts the game as the engine would: opens build index 0, or the index or scene name given
// (splash, loader), then plays it from typed lines until the input ends or quit.
using System;

Scenes.Register();
var host = new Host(Console.Out);
Scenes.Open(args.Length > 0 ? args[0] : "0");
host.Flush();
string line;
while ((line = Console.ReadLine()) != null && host.Execute(line)) { }
