using SyleZa.Business.Domain.Lessons;
using SyleZa.Data.DTOs;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>
/// Grades JavaScript lessons with <c>node</c>: one strict-mode script holds the console.log capture,
/// the learner's code, the lesson's TestCode and a call of <c>await runTests()</c> that prints each
/// returned line (<c>PASS:</c>, <c>FAIL:</c> or <c>ERROR:</c>).
/// </summary>
public sealed class NodeJavaScriptEngine : ILessonGradingEngine
{
    // One line without a line break, so the learner's code starts on line 1 of the script and
    // node's line numbers are the learner's own. console.log keeps one string per call.
    private const string Prologue =
        "\"use strict\"; const __sylezaPrint = console.log.bind(console); globalThis.__sylezaCaptured = []; " +
        "console.log = (...args) => { globalThis.__sylezaCaptured.push(require(\"node:util\").format(...args)); }; ";

    private const string Epilogue = """

        (async () => {
            try {
                for (const line of await runTests()) __sylezaPrint(String(line));
            } catch (e) {
                __sylezaPrint("ERROR:" + String(e));
            }
        })();
        """;

    private const string ScriptName = "lesson.cjs";

    public RoslynExecutionResult Grade(LessonStrategyBase lesson, BuiltAttempt attempt, string submission, GradeOptions options)
    {
        var directory = Directory.CreateTempSubdirectory("syleza-node-");
        try
        {
            File.WriteAllText(Path.Combine(directory.FullName, ScriptName),
                Prologue + submission + "\n" + attempt.TestCode + "\n" + Epilogue);
            var run = ProcessRunner.Run("node", [ScriptName], workingDirectory: directory.FullName);

            var results = run.Stdout.Split('\n')
                .Select(line => line.TrimEnd('\r'))
                .Where(line => line.Length > 0)
                .Select(TestResult.FromLine)
                .ToList();
            var crash = run.ExitCode == 0 || run.TimedOut ? null : Crash(run.Stderr);
            if (crash is not null && crash.StartsWith("SyntaxError", StringComparison.Ordinal))
            {
                // Node ran nothing: the script does not parse.
                return new RoslynExecutionResult(false, [crash], [], run.Stdout, run.Stderr, run.ElapsedMs);
            }
            if (run.TimedOut)
            {
                results.Add(TestResult.Error($"stopped after {ProcessRunner.DefaultTimeLimit.TotalSeconds:0} s (a loop that never ends?)"));
            }
            else if (crash is not null)
            {
                results.Add(TestResult.Error(crash));
            }
            else if (results.Count == 0)
            {
                results.Add(TestResult.Error("runTests returned no lines"));
            }

            return new RoslynExecutionResult(results.All(r => r.Passed), [], results, run.Stdout, run.Stderr, run.ElapsedMs);
        }
        finally
        {
            directory.Delete(recursive: true);
        }
    }

    /// <summary>
    /// The error node reported for an uncaught throw or a syntax error: the line below the caret
    /// under the source line, with the line number from the "lesson.cjs:N" header.
    /// </summary>
    private static string Crash(string stderr)
    {
        var lines = stderr.Split('\n').Select(line => line.TrimEnd('\r')).ToList();
        var caret = lines.FindIndex(line => line.Trim().StartsWith('^'));
        var message = lines.Skip(caret + 1).FirstOrDefault(line => line.Trim().Length > 0)?.Trim() ?? "node stopped";
        var header = lines.FirstOrDefault(line => line.Contains(ScriptName + ":"));
        var number = header?[(header.LastIndexOf(':') + 1)..];
        return int.TryParse(number, out var n) ? $"{message} (line {n})" : message;
    }
}
