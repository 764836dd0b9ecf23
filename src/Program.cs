using System;

/// <summary>
/// Runs the tests in a fixed order; each appends a row and opens the log.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        // test label
        Console.WriteLine("Performance Tool Started \n ");
        // Run the test for CPU
        CPUTest.RunCPUTest();
        // Run the test for memory
        MemoryTest.RuntMemoryTest();
        // Run Disk tests
        DiskTest.RunDiskTest();
        // Tell User to read CSV
        Console.WriteLine("Perfomance Tool Finished, check CSV for results.");
        // ends console on user input instead of instantly
        Console.WriteLine("\nPress Enter to exit...");
        // Keeps the window open until Enter is pressed.
        Console.ReadLine();

    }
    
}
