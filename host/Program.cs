using System.IO;
using Host;

// The start: loads the plug-ins into a game folder (the first argument, or ./game), wakes the game
// in scene "main", runs 60 frames and quits.
string gameDir = args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "game");
Loader.LoadPlugins(gameDir);
Loader.WakeGame();
Loader.Tick(60);
Loader.Quit();
