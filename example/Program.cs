using System;

/// <summary>
/// The start: lays out the scene named on the command line and runs the commands typed, one a line.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 1 || Array.IndexOf(Host.Scenes, args[0]) < 0)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- SCENE (one of " + string.Join(", ", Host.Scenes) + ")");

            return 2;
        }

        var host = new Host(args[0], "PlayerPrefs.txt");

        Console.WriteLine(host.Report());

        string line;

        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(host.Run(line));
        }

        return 0;
    }
}
