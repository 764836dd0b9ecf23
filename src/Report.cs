using System;
using System.Diagnostics;
using System.IO;
/// <summary>
/// Appends one comma-separated row per test to a log kept across runs.
/// </summary>
class Report
{
    public static void WriteReport(string testName, string result, string description)
    {
        string filePath = "performance_test.csv";
        // Fields are not quoted, so a comma inside one would split it into extra columns.
        string csvrow = $"{testName},{result},{description}\n";

        // append saves it to the file so previous tests are not erased
        // writes it to permentently file so it can show past tests being run
        File.AppendAllText(filePath, csvrow);

        // Adds a blank line after each row.
        File.AppendAllText(filePath, "\n");

        Console.WriteLine("Report Updated: " + testName + " - " + result);

        Console.WriteLine();
        Console.WriteLine("-------------------------------------------------------------");
        Console.WriteLine();

        // opens a copy of the CSV in the default app that is set for csv when the test is finished,
        // as that app may lock the file it opens and the next test still appends to the log.
        string openedPath = Path.Combine(Path.GetTempPath(), $"performance_test_{Guid.NewGuid():N}.csv");
        File.Copy(filePath, openedPath);
        Process.Start(new ProcessStartInfo(openedPath) { UseShellExecute = true });

    }
    
}
