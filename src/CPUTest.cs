using System;
using System.Diagnostics;

/// <summary>
/// Times a fixed loop of square roots; the result is only in milliseconds, so it is comparable
/// between runs only on the same build and loop count.
/// </summary>
class CPUTest
{
    public static void RunCPUTest()
    {
        // Test label
        Console.WriteLine("Starting CPU Test...");
        // Get a timer as a stopwatch
        Stopwatch stopwatch = new Stopwatch();
        // start timer
        stopwatch.Start();
        // Summing into result keeps each square root feeding a value that outlives the loop.
        double result = 0;
        // loop 500 million times
        for (int i = 0; i < 500000000; i++)
        {
            // add the square root of i to result
            result += Math.Sqrt(i);
        }
        // stop timer
        stopwatch.Stop();
        // show the results
        Console.WriteLine($"CPU Test Completed in: {stopwatch.ElapsedMilliseconds} ms");
        Report.WriteReport("CPU Test", $"{stopwatch.ElapsedMilliseconds} ms", "CPU-intensive calculations");
    }
}
