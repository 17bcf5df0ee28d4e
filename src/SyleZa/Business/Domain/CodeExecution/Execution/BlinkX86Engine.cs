/*
 * Grades x86-64 submissions. The plan is read from the attempt's TestCode and the dialect is
 * chosen. The source is written into a fresh temporary folder, then assembled and linked, and the
 * binary is run under blink. Blink's line-based report from stdout is parsed and checked against
 * the plan's assertion tree. Assembler or linker failures come back as compile errors with no test
 * lines; a timed-out or failed blink run comes back as one failing test; otherwise there is one
 * result per check. The folder is deleted on every path, including exceptions.
 */
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum.X86;
using SyleZa.Data.DTOs;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>
/// Grades an x86-64 lesson: assembles and links the learner's source in the chosen dialect, runs
/// it under <c>stubs/blink</c> with the given standard input, then checks the plan's assertions.
/// </summary>
public sealed class BlinkX86Engine : ILessonGradingEngine
{
    /// <summary>
    /// Applied to each assembler and linker step as well as to the blink run.
    /// </summary>
    private static readonly TimeSpan TimeLimit = TimeSpan.FromSeconds(10);

    // On a machine that is not x86-64, GNU as and ld come as the x86-64 cross binutils.
    private static readonly string Cross = RuntimeInformation.OSArchitecture == Architecture.X64 ? "" : "x86_64-linux-gnu-";

    public RoslynExecutionResult Grade(LessonStrategyBase lesson, BuiltAttempt attempt, string submission, GradeOptions options)
    {
        // The plan's own serializer options are used so property names match how the plan was
        // written.
        var plan = JsonSerializer.Deserialize<X86LessonPlan>(attempt.TestCode, X86LessonStrategyBase.X86JsonOptions)!;
        // Without --dialect the plan's first allowed dialect is used, so AllowedDialects must not
        // be empty.
        var dialect = options.Dialect ?? plan.AllowedDialects[0];
        if (!plan.AllowedDialects.Contains(dialect))
        {
            // Program turns this into a usage error with exit code 2.
            throw new SubmissionRefusedException(
                $"lesson {lesson.Metadata.Id} allows the dialects {string.Join(", ", plan.AllowedDialects)}, not '{dialect}'");
        }

        var work = Directory.CreateTempSubdirectory("syleza-x86-");
        try
        {
            // GNU source is named program.s, while nasm and fasm read program.asm. These are the
            // names the Assemble steps expect.
            var source = Path.Combine(work.FullName, dialect == "gnu" ? "program.s" : "program.asm");
            File.WriteAllText(source, submission);
            var errors = Assemble(dialect, work.FullName);
            if (errors.Count > 0)
            {
                // The run is reported as failed, with no tests, no output and an elapsed time of
                // 0.
                return new RoslynExecutionResult(false, errors, [], "", "", 0);
            }

            // blink keeps OutputLimit bytes of the program's output and reports them in base64 (4 characters for 3 bytes).
            var run = ProcessRunner.Run(BlinkPath(), [Path.Combine(work.FullName, "program")], options.Stdin, TimeLimit, work.FullName,
                2 * ProcessRunner.OutputLimit);
            // The learner program's own exit code comes from the report, so a nonzero exit here is
            // treated as the run itself failing, reported with blink's stderr.
            if (run.TimedOut || run.ExitCode != 0)
            {
                var why = run.TimedOut
                    ? $"your program did not finish within {TimeLimit.TotalSeconds} s"
                    : $"your program could not be run: {run.Stderr.Trim()}";
                return new RoslynExecutionResult(false, [], [TestResult.Fail(why)], "", run.Stderr, run.ElapsedMs);
            }

            var report = Report.Parse(run.Stdout);
            var results = Check(plan.Assertion, report).ToList();
            return new RoslynExecutionResult(results.All(r => r.Passed), [], results, report.Stdout, run.Stderr, run.ElapsedMs);
        }
        finally
        {
            // Runs after every return and every exception above, removing the source, the object
            // file and the binary.
            work.Delete(recursive: true);
        }
    }

    /// <summary>Builds <c>program</c> from the source; returns the assembler's or linker's complaints.</summary>
    private static List<string> Assemble(string dialect, string directory)
    {
        (string Tool, string[] Args)[] steps = dialect switch
        {
            "gnu" => [(Cross + "as", ["--64", "-o", "program.o", "program.s"]), (Cross + "ld", ["-o", "program", "program.o"])],
            "nasm" => [("nasm", ["-f", "elf64", "-o", "program.o", "program.asm"]), (Cross + "ld", ["-o", "program", "program.o"])],
            _ => [("fasm", ["program.asm", "program"])],
        };
        // Steps run in order and stop at the first failure: as then ld for gnu, nasm then ld for
        // nasm, and for any other dialect a single fasm step that writes the executable directly.
        foreach (var (tool, args) in steps)
        {
            ProcessOutcome outcome;
            try
            {
                outcome = ProcessRunner.Run(tool, args, null, TimeLimit, directory);
            }
            catch (Win32Exception)
            {
                // Starting a process whose executable cannot be found throws Win32Exception; the
                // missing tool is reported as a compile error.
                return [$"{tool} is not installed on this machine"];
            }
            if (outcome.ExitCode != 0)
            {
                // Tool names that end in "ld", including the cross-prefixed one, are reported as
                // the linker; "as", "nasm" and "fasm" are reported as the assembler.
                var what = tool.EndsWith("ld", StringComparison.Ordinal) ? "linker" : "assembler";
                // Stderr comes before stdout; lines are trimmed and empty ones dropped.
                var lines = (outcome.Stderr + "\n" + outcome.Stdout).Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                return [$"the {what} ({tool}) rejected the program:", .. lines];
            }
        }
        // fasm writes the executable without the execute permission.
        if (!OperatingSystem.IsWindows())
        {
            // Sets only owner read, write and execute, clearing the group and other bits; it runs
            // after every dialect.
            File.SetUnixFileMode(Path.Combine(directory, "program"), UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        }
        return [];
    }

    /// <summary>stubs/blink of the repository: the first folder holding it, walking up from the program and the current directory.</summary>
    private static string BlinkPath()
    {
        // The program's folder chain is searched before the current directory's chain, and the
        // first hit wins.
        foreach (var start in new[] { AppContext.BaseDirectory, Environment.CurrentDirectory })
        {
            // The walk climbs until Parent is null at the root.
            for (var dir = new DirectoryInfo(start); dir is not null; dir = dir.Parent)
            {
                var candidate = Path.Combine(dir.FullName, "stubs", "blink");
                if (File.Exists(candidate))
                {
                    return candidate;
                }
            }
        }
        throw new InvalidOperationException("stubs/blink not found above the program or the current directory");
    }

    /// <summary>One result line per check; allOf gives the lines of all its children.</summary>
    private static IEnumerable<TestResult> Check(X86LessonAssertion assertion, Report report) => assertion switch
    {
        AllOfAssertion all => all.Children.SelectMany(child => Check(child, report)),
        StdoutEqualsAssertion stdout => [CheckStdout(stdout.Expected, report.Stdout)],
        ExitCodeEqualsAssertion exit => [CheckExitCode(exit.ExpectedCode, report)],
        RegisterStateAssertion registers => registers.Expected.Select(pair => CheckRegister(pair.Key.ToLowerInvariant(), pair.Value, report)),
        _ => [TestResult.Error($"unknown assertion {assertion.GetType().Name}")],
    };

    private static TestResult CheckStdout(string expected, string actual)
    {
        // Line endings are normalised on both sides so CRLF and LF output compare equal.
        expected = expected.Replace("\r\n", "\n");
        actual = actual.Replace("\r\n", "\n");
        return expected == actual
            ? TestResult.Pass($"stdout is {Quote(expected)}")
            : TestResult.Fail($"stdout: expected {Quote(expected)}, got {Quote(actual)}");
    }

    /// <summary>
    /// A signal takes precedence: with expected 0 and signal 11, the check fails and names the
    /// signal instead of comparing exit codes.
    /// </summary>
    private static TestResult CheckExitCode(int expected, Report report) =>
        report.Signal is { } signal ? TestResult.Fail($"exit code: expected {expected}, but signal {signal} ended the program")
        : report.ExitCode == expected ? TestResult.Pass($"exit code is {expected}")
        : TestResult.Fail($"exit code: expected {expected}, got {report.ExitCode}");

    private static TestResult CheckRegister(string register, long expected, Report report)
    {
        // Registers are present only if the program reached an exit syscall; a signal explains why
        // they are missing.
        if (!report.Registers.TryGetValue(register, out var actual))
        {
            return TestResult.Fail(report.Signal is { } signal
                ? $"{register}: signal {signal} ended the program before an exit syscall, so no registers were read"
                : $"{register}: not read at the exit syscall");
        }
        return actual == expected
            ? TestResult.Pass($"{register} = {Show(expected)}")
            : TestResult.Fail($"{register}: expected {Show(expected)}, got {Show(actual)}");
    }

    /// <summary>
    /// Example: 42 shows as "0x2a (42)", and -1 shows as "0xffffffffffffffff (-1)" because hex
    /// formatting of a long uses two's complement.
    /// </summary>
    private static string Show(long value) => $"0x{value:x} ({value})";

    /// <summary>
    /// JSON string syntax supplies the surrounding quotes and escapes quotes and control
    /// characters.
    /// </summary>
    private static string Quote(string text) => JsonSerializer.Serialize(text);

    /// <summary>The stand-in's report: the program's stdout, how it ended, the registers at the exit syscall.</summary>
    private sealed record Report(string Stdout, int? ExitCode, int? Signal, IReadOnlyDictionary<string, long> Registers)
    {
        public static Report Parse(string text)
        {
            // Each line is split at its first space into a key and a trimmed value. A repeated key
            // makes ToDictionary throw.
            var lines = text.Split('\n', StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Split(' ', 2))
                .ToDictionary(parts => parts[0], parts => parts.Length > 1 ? parts[1].Trim() : "");
            // A missing key gives null; a present key must hold a decimal int.
            int? Number(string key) => lines.TryGetValue(key, out var value) ? int.Parse(value, CultureInfo.InvariantCulture) : null;
            var registers = lines
                .Where(pair => pair.Value.StartsWith("0x", StringComparison.Ordinal))
                .ToDictionary(pair => pair.Key, pair => unchecked((long)ulong.Parse(pair.Value.AsSpan(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture)));
            // Without a stdout line the empty base64 string decodes to empty output.
            return new Report(Encoding.UTF8.GetString(Convert.FromBase64String(lines.GetValueOrDefault("stdout", ""))),
                Number("exit"), Number("signal"), registers);
        }
    }
}
