using System;

/// <summary>The entry point C# needs; the program's own start is Module1.main.</summary>
internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        return Module1.main(args);
    }
}
