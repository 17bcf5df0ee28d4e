/*
 * Grades C or C++ submissions, with the constructor flag choosing the compiler and the file
 * extension. The requested standard is checked against the plan, and the source is compiled in a
 * temporary folder. The binary runs, with no standard input, only when compiling succeeded, and
 * the plan's assertion tree is walked into a flat list of results. Compiler error lines are
 * returned only when compiling failed and no assertion expects a compile error. A program that did
 * not compile, timed out or crashed gets an error result for each stdout or exit-code assertion.
 * The folder is deleted on every path.
 */
using System.Text.Json;
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
using SyleZa.Data.DTOs;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>
/// Grades C (clang-19) and C++ (clang++-19 with libc++) submissions against the lesson's
/// <see cref="ClangLessonPlan"/>: compile under the plan's standard with -pedantic-errors, run the
/// program with a time limit, then one result line per assertion (allOf gives its children's lines).
/// </summary>
public sealed class ClangEngine(bool cpp) : ILessonGradingEngine
{
    private static readonly TimeSpan CompileTimeLimit = TimeSpan.FromSeconds(30);
    private static readonly TimeSpan RunTimeLimit = TimeSpan.FromSeconds(5);

    /// <summary>
    /// The plan is read with camelCase property names.
    /// </summary>
    private static readonly JsonSerializerOptions PlanJson = new() { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };

    public RoslynExecutionResult Grade(LessonStrategyBase lesson, BuiltAttempt attempt, string submission, GradeOptions options)
    {
        var plan = JsonSerializer.Deserialize<ClangLessonPlan>(attempt.TestCode, PlanJson)!;
        var standard = options.Standard ?? plan.Standard;
        // A standard passes if it equals the plan's standard or appears in AllowedStandards.
        // Example: plan c17, allowed [c11, c17], --std c99 is refused with "c11, c17".
        if (standard != plan.Standard && plan.AllowedStandards?.Contains(standard) != true)
        {
            throw new SubmissionRefusedException(
                $"lesson {lesson.Metadata.Id} is graded under {string.Join(", ", plan.AllowedStandards ?? [plan.Standard])}, not {standard}");
        }

        var directory = Directory.CreateTempSubdirectory("sylezaclang");
        try
        {
            var source = Path.Combine(directory.FullName, cpp ? "main.cpp" : "main.c");
            var program = Path.Combine(directory.FullName, "main");
            File.WriteAllText(source, submission);
            // The source is named relative to the working directory, while the output path is
            // absolute so the run below can start it.
            List<string> arguments = [$"-std={standard}", "-pedantic-errors", Path.GetFileName(source), "-o", program];
            if (cpp)
            {
                // Inserting at 1 puts -stdlib right after -std.
                arguments.Insert(1, "-stdlib=libc++");
            }
            var compile = ProcessRunner.Run(cpp ? "clang++-19" : "clang-19", arguments, null, CompileTimeLimit, directory.FullName);
            // On a timeout, a fixed message replaces the compiler's stderr.
            var diagnostics = compile.TimedOut ? "the compiler ran past its time limit" : compile.Stderr;
            var compiled = compile.ExitCode == 0 && !compile.TimedOut;
            var run = compiled ? ProcessRunner.Run(program, [], null, RunTimeLimit, directory.FullName) : null;

            var results = new List<TestResult>();
            Check(plan.Assertion, new Outcome(standard, compiled, diagnostics, run), results);

            // A compile failure the plan did not ask for is shown as the compiler's error lines.
            var expectsError = ExpectsCompileError(plan.Assertion);
            // Keeps the lines holding "error: " or "undefined reference", the latter covering link
            // failures.
            var errors = compiled || expectsError
                ? new List<string>()
                : diagnostics.Split('\n').Where(l => l.Contains("error: ", StringComparison.Ordinal)
                    || l.Contains("undefined reference", StringComparison.Ordinal)).ToList();
            return new RoslynExecutionResult(
                errors.Count == 0 && results.Count > 0 && results.All(r => r.Passed),
                errors,
                results,
                run?.Stdout ?? string.Empty,
                diagnostics + (run?.Stderr ?? string.Empty),
                run?.ElapsedMs ?? compile.ElapsedMs);
        }
        finally
        {
            directory.Delete(recursive: true);
        }
    }

    private sealed record Outcome(string Standard, bool Compiled, string Diagnostics, ProcessOutcome? Run);

    /// <summary>
    /// Searches through nested allOf items, so a compile-error assertion at any depth counts.
    /// </summary>
    private static bool ExpectsCompileError(ClangLessonAssertion assertion) => assertion switch
    {
        CompileErrorContainsAssertion => true,
        AllOfClangAssertion all => all.Items.Any(ExpectsCompileError),
        _ => false,
    };

    private static void Check(ClangLessonAssertion assertion, Outcome outcome, List<TestResult> results)
    {
        // Assertion types with no case here add no result.
        switch (assertion)
        {
            case AllOfClangAssertion all:
                foreach (var item in all.Items)
                {
                    Check(item, outcome, results);
                }
                break;
            case CompileSucceedsAssertion:
                results.Add(outcome.Compiled
                    ? TestResult.Pass($"the program compiles under {outcome.Standard}")
                    : TestResult.Fail($"the program does not compile under {outcome.Standard}"));
                break;
            case CompileErrorContainsAssertion error:
                // A program that compiled fails this check; otherwise the fragment must appear
                // verbatim, case-sensitively, in the diagnostics.
                results.Add(outcome.Compiled ? TestResult.Fail($"the program compiles; expected a compile error containing {Quote(error.Fragment)}")
                    : outcome.Diagnostics.Contains(error.Fragment, StringComparison.Ordinal) ? TestResult.Pass($"the compile error contains {Quote(error.Fragment)}")
                    : TestResult.Fail($"the compile error does not contain {Quote(error.Fragment)}"));
                break;
            case StdoutEqualsClangAssertion stdout:
                // NotRun guarantees Run is non-null whenever it returns null, because Run is set
                // exactly when Compiled is true.
                results.Add(NotRun(outcome) ?? (outcome.Run!.Stdout == stdout.Expected
                    ? TestResult.Pass($"stdout is {Quote(stdout.Expected)}")
                    : TestResult.Fail($"stdout is {Quote(outcome.Run.Stdout)}, expected {Quote(stdout.Expected)}")));
                break;
            case ExitCodeEqualsClangAssertion exit:
                results.Add(NotRun(outcome) ?? (outcome.Run!.ExitCode == exit.Code
                    ? TestResult.Pass($"the exit code is {exit.Code}")
                    : TestResult.Fail($"the exit code is {outcome.Run.ExitCode}, expected {exit.Code}")));
                break;
        }
    }

    /// <summary>
    /// Checked in order: not compiled, then timed out, then crashed. Example: exit code 139 reports
    /// signal 11; exit codes of 128 or 160 and above count as ordinary exits.
    /// </summary>
    private static TestResult? NotRun(Outcome outcome) =>
        !outcome.Compiled ? TestResult.Error("the program did not compile, so it could not run")
        : outcome.Run!.TimedOut ? TestResult.Error($"the program ran past the {RunTimeLimit.TotalSeconds:0} s time limit")
        // A program killed by a signal exits with 128 + the signal's number.
        : outcome.Run.ExitCode is > 128 and < 160 ? TestResult.Error($"the program crashed (signal {outcome.Run.ExitCode - 128})")
        : null;

    /// <summary>
    /// Backslashes are escaped first so the backslashes added by the later replacements are not
    /// doubled.
    /// </summary>
    private static string Quote(string text) =>
        "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t") + "\"";
}
