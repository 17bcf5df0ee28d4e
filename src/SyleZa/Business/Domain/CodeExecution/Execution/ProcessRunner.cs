using System.Diagnostics;
using System.Text;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>What an external process left behind; TimedOut when it was killed at the time limit.</summary>
public sealed record ProcessOutcome(int ExitCode, string Stdout, string Stderr, bool TimedOut, long ElapsedMs);

/// <summary>Runs a tool or a learner's program as a child process with a time limit.</summary>
public static class ProcessRunner
{
    public static readonly TimeSpan DefaultTimeLimit = TimeSpan.FromSeconds(10);

    /// <summary>How much of each stream (characters) is kept; the rest is read and dropped.</summary>
    public const int OutputLimit = 1 << 20;

    public static ProcessOutcome Run(string fileName, IEnumerable<string> arguments, string? stdin = null,
        TimeSpan? timeLimit = null, string? workingDirectory = null, int outputLimit = OutputLimit)
    {
        var info = new ProcessStartInfo(fileName)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
            WorkingDirectory = workingDirectory ?? Environment.CurrentDirectory,
        };
        foreach (var argument in arguments)
        {
            info.ArgumentList.Add(argument);
        }

        var watch = Stopwatch.StartNew();
        using var process = Process.Start(info)!;
        var stdout = ReadBounded(process.StandardOutput, outputLimit);
        var stderr = ReadBounded(process.StandardError, outputLimit);
        try
        {
            process.StandardInput.Write(stdin ?? string.Empty);
            process.StandardInput.Close();
        }
        catch (IOException)
        {
            // The program ended without reading its input.
        }

        var finished = process.WaitForExit((int)(timeLimit ?? DefaultTimeLimit).TotalMilliseconds);
        if (!finished)
        {
            process.Kill(entireProcessTree: true);
            process.WaitForExit();
        }
        return new ProcessOutcome(finished ? process.ExitCode : -1, stdout.Result, stderr.Result, !finished, watch.ElapsedMilliseconds);
    }

    private static async Task<string> ReadBounded(StreamReader reader, int limit)
    {
        var kept = new BoundedWriter(limit);
        var buffer = new char[65536];
        int read;
        while ((read = await reader.ReadAsync(buffer)) > 0)
        {
            kept.Write(buffer, 0, read);
        }
        return kept.ToString();
    }
}

/// <summary>Keeps the first <c>limit</c> characters written to it and drops the rest.</summary>
public sealed class BoundedWriter(int limit) : TextWriter
{
    private readonly StringBuilder kept = new();

    public override Encoding Encoding => Encoding.Unicode;

    public override void Write(char value) => kept.Append(value, Room(1));

    public override void Write(char[] buffer, int index, int count) => kept.Append(buffer, index, Room(count));

    public override void Write(string? value) => kept.Append(value, 0, Room(value?.Length ?? 0));

    public override string ToString() => kept.ToString();

    /// <summary>How many of <paramref name="count"/> characters still fit; kept never grows past the limit.</summary>
    private int Room(int count) => Math.Min(count, limit - kept.Length);
}
