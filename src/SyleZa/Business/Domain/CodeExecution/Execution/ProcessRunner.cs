using System.Diagnostics;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>What an external process left behind; TimedOut when it was killed at the time limit.</summary>
public sealed record ProcessOutcome(int ExitCode, string Stdout, string Stderr, bool TimedOut, long ElapsedMs);

/// <summary>Runs a tool or a learner's program as a child process with a time limit.</summary>
public static class ProcessRunner
{
    public static readonly TimeSpan DefaultTimeLimit = TimeSpan.FromSeconds(10);

    public static ProcessOutcome Run(string fileName, IEnumerable<string> arguments, string? stdin = null,
        TimeSpan? timeLimit = null, string? workingDirectory = null)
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
        var stdout = process.StandardOutput.ReadToEndAsync();
        var stderr = process.StandardError.ReadToEndAsync();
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
}
