// Stand-in for the Unity player program: starts the game and runs frames in real time, taking typed
// commands from standard input (see GamePlayer.Command) until "quit" or the end of the input.
using System;
using System.Collections.Concurrent;
using System.Threading;

public static class Program
{
    public static void Main()
    {
        BlockingCollection<string> lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        GamePlayer player = new GamePlayer();
        player.Start();
        while (!lines.IsCompleted)
        {
            string line;
            while (lines.TryTake(out line))
                if (!player.Command(line)) return;
            player.Run(GamePlayer.FrameTime, true);
        }
        UnityEngine.Host.Quit();
    }
}
