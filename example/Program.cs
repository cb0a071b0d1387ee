// The start: the engine's part for the game's scripts (see Game), with the player's commands on
// standard input, one a line; it prints what each one changes.
using System;

Game game = new Game();
Console.WriteLine("scene 0 loaded");
string line;
while ((line = Console.ReadLine()) != null)
{
    foreach (string output in game.Run(line)) Console.WriteLine(output);
}
