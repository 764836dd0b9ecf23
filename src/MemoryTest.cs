using System;

/// <summary>
/// Reports heap growth across a 500 MB array, so with 524,288,000 bytes allocated it should print
/// about 500 MB.
/// </summary>
class MemoryTest
{
    /// <summary>
    /// Only the first reading forces a full collection; the second is taken while the array is
    /// still reachable.
    /// </summary>
    public static void RuntMemoryTest()
    {
        // mark the start of the memory test
        Console.WriteLine("Starting Memory Test...");
        // Get what the memory usage is before we test it
        long beforeMemory = GC.GetTotalMemory(forceFullCollection: true);
        // Arbitrary amount of memory that we want to use
        byte[] byteBlocks = new byte[500 * 1024 * 1024];
        // Fill it up to create the 500MB memory cost
        for(int i = 0; i < byteBlocks.Length; i++)
        {
            // fill bytes to allocate it
            byteBlocks[i] = 0xFF;
        }
        // get the memory after creating the array
        long afterMemory = GC.GetTotalMemory(forceFullCollection: false);
        // evaluate how much was created / used
        Console.WriteLine($"Memory Used: {(afterMemory - beforeMemory) / (1024 * 1024)} MB");
        // write it to a csv
        Report.WriteReport("Memory Test", $"{(afterMemory - beforeMemory) / (1024 * 1024)} MB", "500MB memory allocation");
    }
}
