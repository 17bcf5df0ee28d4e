using SyleZa.Business.Domain.Lessons;
using SyleZa.Data.DTOs;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>
/// Grades JavaScript lessons with <c>node</c>: one strict-mode script holds the console.log capture,
/// the learner's code, the lesson's TestCode and a call of <c>await runTests()</c> that prints each
/// returned line (<c>PASS:</c>, <c>FAIL:</c> or <c>ERROR:</c>), its line breaks escaped so that it stays one result.
/// </summary>
public sealed class NodeJavaScriptEngine : ILessonGradingEngine
{
    // One line without a line break, so the learner's code starts on line 1 of the script and
    // node's line numbers are the learner's own. console.log (and its aliases info and debug, which
    // node otherwise writes to stdout on their own) keeps one string per call. Blocking pipes: else,
    // once a pipe is full, node keeps every later write in memory until the event loop runs again.
    private const string Prologue =
        "\"use strict\"; process.stdout._handle.setBlocking(true); process.stderr._handle.setBlocking(true); const __sylezaPrint = console.log.bind(console); globalThis.__sylezaCaptured = []; " +
        "console.log = console.info = console.debug = (...args) => { globalThis.__sylezaCaptured.push(require(\"node:util\").format(...args)); }; ";

    private const string Epilogue = """

        (async () => {
            try {
                for (const line of await runTests()) __sylezaPrint(String(line).replace(/\r/g, "\\r").replace(/\n/g, "\\n"));
            } catch (e) {
                __sylezaPrint("ERROR: " + String(e));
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
            var crash = run.ExitCode == 0 || run.TimedOut ? null : Crash(run.Stderr, submission.Split('\n').Length);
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
    /// under the source line (when node shows no caret, as for "Unexpected end of input": the line
    /// after the blank line that ends the "lesson.cjs:N" header and its source line), with the line
    /// number N when it lies in the learner's code. When V8 itself gives up (out of memory), its
    /// "FATAL ERROR:" line.
    /// </summary>
    private static string Crash(string stderr, int submissionLines)
    {
        var lines = stderr.Split('\n').Select(line => line.TrimEnd('\r')).ToList();
        var fatal = lines.FirstOrDefault(line => line.StartsWith("FATAL ERROR:", StringComparison.Ordinal));
        if (fatal is not null)
        {
            return fatal["FATAL ERROR:".Length..].Trim();
        }
        var headerIndex = lines.FindIndex(line => line.Contains(ScriptName + ":"));
        var caret = lines.FindIndex(line => line.Trim().StartsWith('^'));
        var from = caret >= 0 ? caret : lines.FindIndex(Math.Max(headerIndex, 0), line => line.Trim().Length == 0);
        var message = lines.Skip(from + 1).FirstOrDefault(line => line.Trim().Length > 0)?.Trim() ?? "node stopped";
        var header = headerIndex >= 0 ? lines[headerIndex] : null;
        var number = header?[(header.LastIndexOf(':') + 1)..];
        return int.TryParse(number, out var n) && n <= submissionLines ? $"{message} (line {n})" : message;
    }
}
