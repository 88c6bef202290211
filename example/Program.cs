// The start: does the engine's part on the stand-in of stubs/UnityEngine. Loads the main menu,
// then plays the commands read from standard input, one a line, until it ends.
using System;

Player.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
    Player.Run(line);
}
