/*
 * Runs the program's entry point and the report writer, each inside a new temporary working
 * folder, and checks the performance_test.csv they leave there. The first test runs the whole
 * program with no arguments and matches the entire log against three rows. The second test puts a
 * locking xdg-open script first on PATH, seeds one row, and checks that the rows written before
 * and after the lock is taken are all kept, in order.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// One class, so the tests that write performance_test.csv in the working folder run one at a time.
public class ConsoleProgramTests
{
    /// <summary>
    /// The current directory is shared by the whole process, so the finally restores it even if the
    /// action throws; the returned path lets the caller read the files afterwards.
    /// </summary>
    static string InFreshFolder(Action run)
    {
        string before = Directory.GetCurrentDirectory();
        string dir = Directory.CreateTempSubdirectory().FullName;
        Directory.SetCurrentDirectory(dir);
        try { run(); }
        finally { Directory.SetCurrentDirectory(before); }
        return dir;
    }

    [Fact]
    public void ProgramWritesARowForEachTest()
    {
        // One empty line waits on standard input, so a line read by the program is answered at
        // once.
        Console.SetIn(new StringReader("\n"));
        // Invokes the entry point by reflection with an empty argument array.
        string dir = InFreshFolder(() => typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));

        var log = Regex.Match(File.ReadAllText(Path.Combine(dir, "performance_test.csv")),
            "^CPU Test,\\d+ ms,CPU-intensive calculations\n\n" +
            "Memory Test,(\\d+) MB,500MB memory allocation\n\n" +
            "Write and Read 100 MB,Disk Write Time: \\d+ ms,Disk Read Time: \\d+ ms\n\n$");
        Assert.True(log.Success);
        // Group 1 holds the memory row's megabyte figure, which must be within 50 of 500.
        Assert.InRange(int.Parse(log.Groups[1].Value), 450, 550);
        Assert.False(File.Exists(Path.Combine(dir, "disk_test.txt")));
    }

    [Fact]
    public void ReportKeepsEarlierRowsWhileTheOpenedLogIsLocked()
    {
        // An opener that, like some CSV apps, keeps the file it opens locked, and says when it has.
        string bin = Directory.CreateTempSubdirectory().FullName, opener = Path.Combine(bin, "xdg-open");
        // The lock is taken in the background, so the script returns at once; the locked marker is
        // touched only while the lock is held, and the lock lasts five seconds.
        File.WriteAllText(opener, $"#!/bin/sh\nflock -x \"$1\" sh -c 'touch {bin}/locked; sleep 5' &\n");
        File.SetUnixFileMode(opener, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        string dir;
        try
        {
            dir = InFreshFolder(() =>
            {
                File.WriteAllText("performance_test.csv", "CPU Test,1 ms,CPU-intensive calculations\n\n");
                Report.WriteReport("Memory Test", "2 MB", "500MB memory allocation");
                // Waits up to 5000 ms for the marker, so the next write happens while the lock is
                // held.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(bin, "locked")), 5000));
                Report.WriteReport("Write and Read 100 MB", "Disk Write Time: 3 ms", "Disk Read Time: 4 ms");
            });
        }
        finally { Environment.SetEnvironmentVariable("PATH", path); }

        Assert.Equal("CPU Test,1 ms,CPU-intensive calculations\n\nMemory Test,2 MB,500MB memory allocation\n\n" +
            "Write and Read 100 MB,Disk Write Time: 3 ms,Disk Read Time: 4 ms\n\n",
            File.ReadAllText(Path.Combine(dir, "performance_test.csv")));
    }
}
