// Stand-in for the installed program calvodex.exe: says that it started, on the console and in a file beside itself.
using System;
using System.IO;

static class Program
{
    static void Main()
    {
        Console.WriteLine("calvodex stand-in started");
        File.WriteAllText(Path.ChangeExtension(typeof(Program).Assembly.Location, "started"), DateTime.Now + " calvodex stand-in started\n");
    }
}
