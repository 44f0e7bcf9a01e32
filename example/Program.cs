// The start: loads build index N (0, the main menu, by default) and plays it from commands read on
// standard input, one a line, running frames in real time while none is waiting. It ends at quit,
// at the end of the input, or when the game quits.
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        var session = new Session(args.Length > 0 ? int.Parse(args[0]) : 0);
        var lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();
        while (!Engine.Quit && !lines.IsCompleted)
        {
            if (lines.TryTake(out string line))
            {
                if (!session.Run(line))
                    break;
            }
            else
                session.Frame();
        }
    }
}
