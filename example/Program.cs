/*
 * Feeds each non-blank, trimmed input line to Game.Execute until input ends.
 */
using System;

Game.Start();

string line;

while ((line = Console.ReadLine()) != null)
{
    if (line.Trim().Length > 0)
    {
        Game.Execute(line.Trim());
    }
}
