/*
 * Grades Python submissions by building one module from the submission, the lesson's TestCode and
 * a trailer that prints each run_tests() result after a per-run random marker. The module is run
 * with python3 in a temporary folder, which is deleted afterwards. Judge splits stdout at the
 * marker: what comes before is the learner's output, and what follows are result lines. A timeout,
 * a syntax error, an uncaught exception, an early exit and an empty result list are checked in
 * that order before the lines become results.
 */
using System.Text.RegularExpressions;
using SyleZa.Business.Domain.Lessons;
using SyleZa.Data.DTOs;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>
/// Grades CPython lessons: <c>python3</c> runs one module made of the learner's code, a newline, the
/// lesson's TestCode, then a call of <c>run_tests()</c> whose returned lines are printed, one line each, after a
/// marker, so that what the learner prints cannot pass for a result.
/// </summary>
public sealed partial class CPythonEngine : ILessonGradingEngine
{
    public RoslynExecutionResult Grade(LessonStrategyBase lesson, BuiltAttempt attempt, string submission, GradeOptions options)
    {
        // A fresh GUID in 32 hex digits each run, so the learner's code cannot know the marker in
        // advance.
        var marker = "--syleza-results-" + Guid.NewGuid().ToString("N");
        // The leading newline puts the marker on its own line even when the learner's output has
        // no trailing newline. Carriage returns and newlines inside a result are printed as
        // backslash escapes, so each result stays on one line.
        var program = submission + "\n" + attempt.TestCode + "\n\n" +
            "__syleza_results = list(run_tests())\n" +
            $"print('\\n{marker}')\n" +
            "for __syleza_line in __syleza_results:\n" +
            "    print(str(__syleza_line).replace('\\r', '\\\\r').replace('\\n', '\\\\n'))\n";

        var directory = Directory.CreateTempSubdirectory("syleza-py-");
        try
        {
            File.WriteAllText(Path.Combine(directory.FullName, "submission.py"), program);
            var run = ProcessRunner.Run("python3", ["submission.py"], options.Stdin, workingDirectory: directory.FullName);
            // Example: a submission of "a\nb\n" counts as 3 lines. Judge uses this count to tell
            // learner lines from test-code lines.
            return Judge(run, marker, submission.Split('\n').Length);
        }
        finally
        {
            directory.Delete(recursive: true);
        }
    }

    private static RoslynExecutionResult Judge(ProcessOutcome run, string marker, int submissionLines)
    {
        var split = run.Stdout.IndexOf(marker, StringComparison.Ordinal);
        // Without a marker, all of stdout is the learner's output and there are no result lines.
        var output = split < 0 ? run.Stdout : run.Stdout[..split];
        var lines = split < 0 ? [] : run.Stdout[(split + marker.Length)..]
            .Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToList();

        if (run.TimedOut)
        {
            return Result([], [TestResult.Error($"time limit exceeded ({ProcessRunner.DefaultTimeLimit.TotalSeconds:0} s): does a loop never end?")]);
        }
        var stderr = run.Stderr.TrimEnd();
        var last = stderr.Split('\n').Last().Trim();
        // A syntax-type error with no "Traceback" is treated as a compile error rather than a
        // failing test.
        if (run.ExitCode != 0 && !stderr.StartsWith("Traceback", StringComparison.Ordinal) && SyntaxError().IsMatch(last))
        {
            // A compile-time error has no traceback, only the place and the message.
            var place = LinePlace().Matches(stderr).LastOrDefault();
            return Result([place is null ? last : $"line {place.Groups[1].Value}: {last}"], []);
        }
        if (run.ExitCode != 0 && last.Length > 0)
        {
            // The innermost frame's place, when it lies in the learner's own lines.
            var place = LinePlace().Matches(stderr).LastOrDefault();
            var where = place is null || int.Parse(place.Groups[1].Value) > submissionLines ? "" : $" (line {place.Groups[1].Value}{place.Groups[2].Value})";
            return Result([], [TestResult.Error(last + where)]);
        }
        if (split < 0)
        {
            // Reached on a zero exit when the marker never appeared.
            return Result([], [TestResult.Error($"the program ended (exit code {run.ExitCode}) before run_tests() ran: does it call exit()?")]);
        }
        if (lines.Count == 0)
        {
            return Result([], [TestResult.Fail("run_tests() returned no results")]);
        }
        return Result([], lines.Select(TestResult.FromLine).ToList());

        // Success needs no compile errors, at least one test, and every test passing.
        RoslynExecutionResult Result(IReadOnlyList<string> compileErrors, IReadOnlyList<TestResult> tests) =>
            new(compileErrors.Count == 0 && tests.Count > 0 && tests.All(t => t.Passed),
                compileErrors, tests, output, run.Stderr, run.ElapsedMs);
    }

    [GeneratedRegex(@"^(SyntaxError|IndentationError|TabError)\b")]
    private static partial Regex SyntaxError();

    /// <summary>
    /// Captures the line number and the optional ", in name" from a traceback frame in
    /// submission.py.
    /// </summary>
    [GeneratedRegex(@"File ""[^""]*submission\.py"", line (\d+)(, in \S+)?")]
    private static partial Regex LinePlace();
}
