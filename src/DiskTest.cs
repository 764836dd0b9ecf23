using System;
using System.IO;
using System.Diagnostics;

/// <summary>
/// Times writing then reading dataSize MB of zeros through a file in the current directory, logged
/// as one row.
/// </summary>
class DiskTest
{
    /// <summary>
    /// An existing disk_test.txt is overwritten by FileMode.Create and deleted at the end.
    /// </summary>
    public static void RunDiskTest()
    {  
        // get path to current directory and create a test file in that dir
        string tempFilePath = Path.Combine(Directory.GetCurrentDirectory(), "disk_test.txt");
        // specify amount of data to write in megabytes
        int dataSize = 100;
        // create timer
        Stopwatch stopwatch = new Stopwatch();
        // start measuring the speed of the hard drive
        stopwatch.Start();
        // open a filestream to the test file
        using (FileStream fs = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write))
        {
            // create a block that is 1MB in size
            byte[] buffer = new byte[1024 * 1024];
            // repeat for the amount of data we've chosen
            for (int i = 0; i < dataSize; i++)
            {
                // write a chunk
                fs.Write(buffer, 0, buffer.Length);
            }
        }
        // stop the timer we have for measuing
        stopwatch.Stop();
        // show how long the writing process took
        Console.WriteLine($"Disk Write Time: {stopwatch.ElapsedMilliseconds} ms");
        // Saved before Restart, which zeroes the stopwatch for the read timing.
        long writeTime = stopwatch.ElapsedMilliseconds;
        // start the timer for the reading test
        stopwatch.Restart();
        // open the filestream of the test file
        using (FileStream fs = new FileStream(tempFilePath, FileMode.Open, FileAccess.Read))
        {
            // create another block of bytes that is equal to one megabyte in size
            byte[] buffer = new byte[1024 * 1024];
            // iterate through the whole file in 1mb chunks
            while (fs.Read(buffer, 0, buffer.Length) > 0) { }
        }
        // stop the timer we started for testing speeds
        stopwatch.Stop();
        // write the results of this reading test
        Console.WriteLine($"Disk Read Time: {stopwatch.ElapsedMilliseconds} ms");
        // dataSize lands in the label, so 100 gives "Write and Read 100 MB"; result and
        // description hold whole phrases.
        Report.WriteReport($"Write and Read {dataSize} MB", $"Disk Write Time: {writeTime} ms", $"Disk Read Time: {stopwatch.ElapsedMilliseconds} ms");
        // remove the temp file
        File.Delete(tempFilePath);
    }
}
