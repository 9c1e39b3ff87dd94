using System;
using System.Globalization;
using UnityEngine;

// Plays Thunderstorm Slots in the console: one command a line, the screen after each.
// dotnet run --project example [seed]
public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            UnityEngine.Random.InitState(int.Parse(args[0]));
        }
        Scene scene = Scene.Build();
        scene.Launch();
        Console.WriteLine("commands: start, hold1, hold2, hold3, collect, hi, lo, step, exchange 1 to exchange 20, credits, instructions, moregames, rate,"
            + " developer, thunderstorm2, privacy, closecredits, closeinstructions, closegameover, closemoregames, closerate, wait SECONDS");
        Console.WriteLine(scene.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string command = string.Join(" ", line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            if (command.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + command);
            try
            {
                if (command.StartsWith("wait "))
                {
                    scene.Wait(float.Parse(command.Substring(5), CultureInfo.InvariantCulture));
                }
                else if (!scene.Press(command))
                {
                    Console.WriteLine("unknown command: " + command);
                }
            }
            catch (Exception exception)
            {
                // As in Unity's console: the error is shown and the game goes on.
                Console.WriteLine("error: " + exception);
            }
            Console.WriteLine(scene.Screen());
        }
    }
}
