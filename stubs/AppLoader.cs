// Stand-in for the suite's AppLoader.exe, which AppConfig starts after Finish.
// stubs/start.sh builds it into the start folder; it only says that it was started, and where.
using System;

class AppLoader
{
    static void Main()
    {
        Console.WriteLine("AppLoader started in " + Environment.CurrentDirectory);
    }
}
