// The start: does the engine player's part. Builds scene 0, then plays the commands read from
// standard input (see Commands) until it ends.
using System;
using UnityEngine;

Scenes.Register();
Engine.Load(0);
string line;
while ((line = Console.ReadLine()) != null) Commands.Run(line);
