// Stand-in for the game that the launcher starts (briralor\AoC2.exe); the game itself is not part of this project.
using System;

namespace AoC2
{
    class Program
    {
        static void Main()
        {
            Console.WriteLine("AoC2 stand-in is running. Press Enter to quit.");
            Console.ReadLine();
        }
    }
}
