// Starts the game from scene 0. Each line of standard input holds steps: the name of an active
// button presses it, a number lets that many seconds of game time pass. The screen follows each.
using System;

var game = new Game("playerprefs.txt");
Console.Write(game.Screen());
for (string line; !game.Over && (line = Console.ReadLine()) != null;)
    foreach (var step in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        if (!game.Over)
            Console.Write(game.Step(step));
