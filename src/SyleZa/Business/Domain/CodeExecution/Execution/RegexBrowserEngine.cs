/*
 * Grade refuses every option and reads the plan from the attempt's TestCode. TryParseLiteral
 * splits the first submission line into a pattern and flags. The pattern, flags, test text and
 * replacement then go as JSON on node's standard input to Script, which runs in a throwaway
 * directory. Checks reads the JSON that node prints and adds one result for each rule:
 * compilation, required and forbidden flags, match count, each expected match, and the
 * replacement. The grade passes only when every check passed.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum.Regex;
using SyleZa.Data.DTOs;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>
/// Grades a regex lesson. The submission's first line is the learner's regex as a JavaScript literal
/// (<c>/pattern/flags</c>), its second line the replacement where the plan expects one. <c>node</c>
/// plays the browser's regex engine (V8); the comparison with the plan is done here, one line per check.
/// </summary>
public sealed class RegexBrowserEngine : ILessonGradingEngine
{
    /// <summary>
    /// This is passed to ProcessRunner in place of its ten-second default.
    /// </summary>
    private static readonly TimeSpan TimeLimit = TimeSpan.FromSeconds(5);

    /// <summary>
    /// This lets the camelCase keys that node prints bind to the properties of NodeRun and
    /// NodeMatch.
    /// </summary>
    private static readonly JsonSerializerOptions ReadOptions = new() { PropertyNameCaseInsensitive = true };

    private static readonly JsonSerializerOptions ShowOptions = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    /// <summary>Runs the pattern on the text as a browser would: all matches under g, else the first.</summary>
    private const string Script = """
        const input = JSON.parse(require('fs').readFileSync(0, 'utf8'));
        let re;
        try { re = new RegExp(input.pattern, input.flags); }
        catch (e) { console.log(JSON.stringify({ error: e.message })); process.exit(0); }
        const found = re.global ? [...input.text.matchAll(re)] : [re.exec(input.text)].filter(m => m !== null);
        const result = { matches: found.map(m => ({ value: m[0], index: m.index, groups: m.slice(1).map(g => g ?? null) })) };
        if (input.replacement !== null) result.replaced = input.text.replace(new RegExp(input.pattern, input.flags), input.replacement);
        console.log(JSON.stringify(result));
        """;

    public RoslynExecutionResult Grade(LessonStrategyBase lesson, BuiltAttempt attempt, string submission, GradeOptions options)
    {
        // This uses record equality, so any option that is set, even to an empty string, differs
        // from the all-null default and is refused.
        if (options != new GradeOptions())
        {
            throw new SubmissionRefusedException("regex lessons take no --theme, --std, --dialect or --stdin");
        }
        var plan = JsonSerializer.Deserialize<RegexLessonPlan>(attempt.TestCode, RegexLessonStrategyBase.RegexJsonOptions)!;
        var lines = submission.Split('\n');
        // Only the literal line is trimmed of surrounding spaces. The replacement line keeps its
        // spaces.
        var literal = lines[0].TrimEnd('\r').Trim();
        // A replacement is read only when the plan expects one, and a one-line submission then
        // replaces with the empty string. A null replacement makes Script skip replacing.
        string? replacement = plan.ExpectedReplacement is null ? null : lines.Length > 1 ? lines[1].TrimEnd('\r') : string.Empty;

        // A bad literal is reported before node starts, with elapsed time 0.
        if (!TryParseLiteral(literal, out var pattern, out var flags))
        {
            return Result([TestResult.Error($"line 1 is not a regex literal /pattern/flags: {Show(literal)}")], "", "", 0);
        }

        // Each run gets its own temp directory, which the finally block removes even when node
        // fails.
        var directory = Directory.CreateTempSubdirectory("sylezaregex-").FullName;
        try
        {
            File.WriteAllText(Path.Combine(directory, "run.js"), Script);
            // With default options, the anonymous object's keys are pattern, flags, text and
            // replacement, the names Script reads from input.
            var input = JsonSerializer.Serialize(new { pattern, flags, text = plan.TestText, replacement });
            var outcome = ProcessRunner.Run("node", ["run.js"], input, TimeLimit, directory);
            if (outcome.TimedOut)
            {
                return Result([TestResult.Error($"the pattern ran past the time limit of {TimeLimit.TotalSeconds} s")], outcome.Stdout, outcome.Stderr, outcome.ElapsedMs);
            }
            // Script exits with 0 even when the pattern does not compile, so a non-zero exit means
            // node itself failed.
            if (outcome.ExitCode != 0)
            {
                return Result([TestResult.Error($"node failed: {outcome.Stderr.Trim()}")], outcome.Stdout, outcome.Stderr, outcome.ElapsedMs);
            }
            var run = JsonSerializer.Deserialize<NodeRun>(outcome.Stdout, ReadOptions)!;
            return Result(Checks(plan, literal, flags, replacement, run), outcome.Stdout, outcome.Stderr, outcome.ElapsedMs);
        }
        finally
        {
            Directory.Delete(directory, recursive: true);
        }
    }

    private static List<TestResult> Checks(RegexLessonPlan plan, string literal, string flags, string? replacement, NodeRun run)
    {
        // A compile error ends the checks with a single failure, and no match check runs.
        if (run.Error is not null)
        {
            return [TestResult.Fail($"the pattern {literal} does not compile: {run.Error}")];
        }
        var results = new List<TestResult> { TestResult.Pass($"the pattern {literal} compiles") };
        // The flags are read as single characters, and null means there is no rule. RequiredFlags
        // "gi" with flags "g" gives a pass for g and a fail for i.
        foreach (var flag in plan.RequiredFlags ?? "")
        {
            results.Add(flags.Contains(flag) ? TestResult.Pass($"flag {flag} is set") : TestResult.Fail($"flag {flag} is not set"));
        }
        foreach (var flag in plan.ForbiddenFlags ?? "")
        {
            results.Add(flags.Contains(flag) ? TestResult.Fail($"flag {flag} must not be set") : TestResult.Pass($"flag {flag} is not set"));
        }

        // Script writes either an error or matches, so Matches is set whenever Error is null.
        var actual = run.Matches!;
        var expected = plan.ExpectedMatches;
        results.Add(actual.Count == expected.Count
            ? TestResult.Pass($"finds {expected.Count} match(es)")
            : TestResult.Fail($"finds {actual.Count} match(es), expected {expected.Count}"));
        // Only the expected matches are walked, so extra actual matches show up only in the count
        // check above.
        for (var k = 0; k < expected.Count; k++)
        {
            var want = expected[k];
            var wanted = $"match {k + 1}: {Describe(want.Value, want.Index, want.Groups)}";
            if (k >= actual.Count)
            {
                results.Add(TestResult.Fail($"{wanted}, got none"));
                continue;
            }
            var got = actual[k];
            // Groups are compared only when the plan lists them. When it does not, the message
            // also leaves out the actual groups.
            var equal = got.Value == want.Value && got.Index == want.Index
                && (want.Groups is null || want.Groups.SequenceEqual(got.Groups));
            results.Add(equal
                ? TestResult.Pass(wanted)
                : TestResult.Fail($"{wanted}, got {Describe(got.Value, got.Index, want.Groups is null ? null : got.Groups)}"));
        }

        if (plan.ExpectedReplacement is not null)
        {
            results.Add(run.Replaced == plan.ExpectedReplacement
                ? TestResult.Pass($"replacing with {Show(replacement)} gives {Show(plan.ExpectedReplacement)}")
                : TestResult.Fail($"replacing with {Show(replacement)} gives {Show(run.Replaced)}, expected {Show(plan.ExpectedReplacement)}"));
        }
        return results;
    }

    /// <summary>Splits <c>/pattern/flags</c>; the pattern ends at the first unescaped / outside a [...] set.</summary>
    private static bool TryParseLiteral(string line, out string pattern, out string flags)
    {
        pattern = flags = string.Empty;
        // The literal needs at least /x/. A second character of / or * would start a JavaScript
        // comment rather than a regex.
        if (line.Length < 3 || line[0] != '/' || line[1] is '/' or '*')
        {
            return false;
        }
        var inSet = false;
        for (var i = 1; i < line.Length; i++)
        {
            switch (line[i])
            {
                // A backslash skips the next character, so \/ does not end the pattern and \] does
                // not close a set.
                case '\\':
                    i++;
                    break;
                // Inside a set, a slash is literal: /[/]/g parses as pattern [/] with flags g.
                case '[':
                    inSet = true;
                    break;
                case ']':
                    inSet = false;
                    break;
                case '/' when !inSet:
                    pattern = line[1..i];
                    flags = line[(i + 1)..];
                    // Flags must be ASCII letters, and whether RegExp accepts them is left to
                    // node.
                    return flags.All(char.IsAsciiLetter);
            }
        }
        // No closing slash was found, so the literal is unfinished.
        return false;
    }

    private static string Describe(string value, int index, IReadOnlyList<string?>? groups) =>
        $"{Show(value)} at {index}" + (groups is null ? "" : $" with groups {JsonSerializer.Serialize(groups, ShowOptions)}");

    /// <summary>
    /// JSON quoting keeps an empty string visible as "", and null shows as null.
    /// </summary>
    private static string Show(string? text) => JsonSerializer.Serialize(text, ShowOptions);

    private static RoslynExecutionResult Result(List<TestResult> results, string output, string error, long ms) =>
        new(results.All(r => r.Passed), [], results, output, error, ms);

    /// <summary>
    /// Mirrors the JSON that Script prints, with either error or matches, plus replaced when a
    /// replacement was sent. A group that took no part in a match arrives as null.
    /// </summary>
    private sealed record NodeRun(string? Error, List<NodeMatch>? Matches, string? Replaced);

    private sealed record NodeMatch(string Value, int Index, List<string?> Groups);
}
