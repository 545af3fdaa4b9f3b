/*
 * Starts the game at scene 0, then reads the player's commands from standard input, one a line,
 * until the input ends.
 */
using System;
using UnityEngine;

Scenes.Register();
Player.Start(0);
for (string line; (line = Console.ReadLine()) != null;)
{
    Commands.Run(line);
}
