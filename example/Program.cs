using System;

// Plays from the menu: each line of standard input names the keys held for a frame or more.
Game.Start("Menu");
Console.Write(Game.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.Write(Game.Play(line));
}
