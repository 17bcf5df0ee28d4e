/*
 * Grade reads the plan from the attempt's TestCode, picks the binding for the chosen theme, builds
 * that binding's schema and seed, and then runs the learner's script on a worker task with a time
 * limit. LastResultSet collects the final result set that has columns. Compare turns the kind of
 * expected result into a list of checks, and every cell comparison goes down to Same. Result folds
 * the checks into one outcome, which passes only when every check passed.
 */
using System.Diagnostics;
using System.Globalization;
using System.Numerics;
using System.Text.Json;
using DuckDB.NET.Data;
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum.Sql;
using SyleZa.Data.DTOs;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>
/// Grades a SQL submission on DuckDB: a fresh in-memory database per run with the chosen theme's
/// schema and seed, then the learner's whole script; its last result set is compared with the
/// theme binding's expected result. Numbers are compared by value, column names case-insensitively.
/// </summary>
public sealed class DuckDbSqlEngine : ILessonGradingEngine
{
    /// <summary>
    /// This limits only the learner's script. The schema and seed setup has no limit of its own.
    /// </summary>
    private static readonly TimeSpan TimeLimit = TimeSpan.FromSeconds(10);

    /// <summary>Reads the plan the SQL base wrote (camelCase, theme keys by the converter).</summary>
    private static readonly JsonSerializerOptions PlanJson = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        Converters = { new SqlThemeKeyConverter() },
    };

    public RoslynExecutionResult Grade(LessonStrategyBase lesson, BuiltAttempt attempt, string submission, GradeOptions options)
    {
        // The theme is resolved before the plan is read, so an unknown key is refused with
        // SubmissionRefusedException before any deserialization.
        var theme = ThemeFor(options.Theme);
        var plan = JsonSerializer.Deserialize<SqlLessonPlan>(attempt.TestCode, PlanJson)!;
        var binding = plan.Themes[theme];

        // The watch starts before the empty check and before setup, so the reported time includes
        // building the database.
        var watch = Stopwatch.StartNew();
        if (string.IsNullOrWhiteSpace(submission))
        {
            // DuckDB refuses a script without statements with a bare exception; it is simply no answer yet.
            return Result([TestResult.Fail("the script is empty; write a query")], watch);
        }
        // Each grading gets its own in-memory database, and it is disposed when Grade returns.
        using var connection = new DuckDBConnection("DataSource=:memory:");
        connection.Open();
        using (var setup = connection.CreateCommand())
        {
            // The schema and seed run as one multi-statement command before the learner's code. An
            // error here throws out of Grade instead of becoming a test result.
            setup.CommandText = binding.SchemaSql + "\n" + binding.SeedSql;
            setup.ExecuteNonQuery();
        }

        using var command = connection.CreateCommand();
        command.CommandText = submission;
        using var stop = new CancellationTokenSource();
        // The script runs on a worker task so this thread can wait with a limit. The token is what
        // stops the row loop in LastResultSet.
        var run = Task.Run(() => LastResultSet(command, stop.Token));
        // WaitAny returns -1 when the limit passes before the task ends.
        if (Task.WaitAny([run], TimeLimit) < 0)
        {
            // The token and the command are both cancelled. Then the task is waited for without a
            // limit, so the command and connection are disposed only after it stops using them.
            stop.Cancel();
            command.Cancel();
            Task.WaitAny(run);
            return Result([TestResult.Error($"the script ran past the time limit of {TimeLimit.TotalSeconds:0} s")], watch);
        }
        // A faulted Task.Run task holds an AggregateException, whose InnerException is the thrown
        // error. Only the first line of its message is shown.
        if (run.Exception?.InnerException is { } error)
        {
            return Result([TestResult.Error("SQL error: " + error.Message.Trim().Split('\n')[0])], watch);
        }

        var result = run.Result;
        // Null means no statement produced columns, for example a script made only of CREATE and
        // INSERT statements.
        if (result is null)
        {
            return Result([TestResult.Fail("the script returned no result set; end it with a SELECT")], watch);
        }
        return Result(Compare(binding.Expected, result), watch);
    }

    /// <summary>The theme the learner chose by its key; travel when none is given.</summary>
    private static SqlTheme ThemeFor(string? key)
    {
        // A null key picks SqlThemes.Default. Otherwise a key must equal a theme's ToKey exactly,
        // and no match throws a refusal that lists every valid key.
        if (key is null)
        {
            return SqlThemes.Default;
        }
        foreach (var theme in SqlThemes.All)
        {
            if (theme.ToKey() == key)
            {
                return theme;
            }
        }
        throw new SubmissionRefusedException(
            $"unknown theme '{key}': use {string.Join(", ", SqlThemes.All.Select(t => t.ToKey()))}");
    }

    /// <summary>
    /// Holds the column names in reader order and the rows as arrays of raw DuckDB values, with SQL
    /// NULL stored as null.
    /// </summary>
    private sealed record ResultSet(IReadOnlyList<string> Columns, IReadOnlyList<object?[]> Rows);

    /// <summary>Runs every statement of the script and keeps the last result set that has columns.</summary>
    private static ResultSet? LastResultSet(DuckDBCommand command, CancellationToken stop)
    {
        ResultSet? last = null;
        using var reader = command.ExecuteReader();
        do
        {
            // Statements without columns, such as DDL or INSERT, are skipped. In a do-while,
            // continue jumps to the NextResult condition, so the loop still advances.
            if (reader.FieldCount == 0)
            {
                continue;
            }
            var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
            var rows = new List<object?[]>();
            while (reader.Read())
            {
                // Cancelling the command does not stop reading rows DuckDB has already produced.
                stop.ThrowIfCancellationRequested();
                rows.Add(Enumerable.Range(0, reader.FieldCount)
                    .Select(i => reader.IsDBNull(i) ? null : reader.GetValue(i)).ToArray());
            }
            // Each later result set with columns replaces the earlier one, so for SELECT 1; SELECT
            // 2 only the second is graded.
            last = new ResultSet(columns, rows);
        }
        while (reader.NextResult());
        return last;
    }

    /// <summary>
    /// The exact and unordered kinds also check the row count on its own. ContainsRows checks no
    /// count, so extra actual rows still pass.
    /// </summary>
    private static IReadOnlyList<TestResult> Compare(SqlExpectedResult expected, ResultSet actual) => expected switch
    {
        ExactResultSet e =>
        [
            Columns(e.Columns, actual),
            RowCountIs(e.Rows.Count, actual),
            InOrder(e.Rows, actual),
        ],
        UnorderedResultSet e =>
        [
            Columns(e.Columns, actual),
            RowCountIs(e.Rows.Count, actual),
            AnyOrder(e.Rows, actual),
        ],
        ContainsRows e =>
        [
            Columns(e.Columns, actual),
            Contains(e.Rows, actual),
        ],
        ScalarValue e => [Scalar(e.Value, actual)],
        RowCount e => [RowCountIs(e.Count, actual)],
        _ => [TestResult.Error($"the lesson's expected result {expected.GetType().Name} has no check")],
    };

    /// <summary>
    /// Names must match in order and count, ignoring case. Expected (Name, Total) passes against
    /// name, TOTAL but fails against Total, Name.
    /// </summary>
    private static TestResult Columns(IReadOnlyList<string> expected, ResultSet actual) =>
        expected.SequenceEqual(actual.Columns, StringComparer.OrdinalIgnoreCase)
            ? TestResult.Pass($"columns are {string.Join(", ", expected)}")
            : TestResult.Fail($"columns should be {string.Join(", ", expected)}, got {string.Join(", ", actual.Columns)}");

    private static TestResult RowCountIs(int expected, ResultSet actual) =>
        actual.Rows.Count == expected
            ? TestResult.Pass($"{expected} rows")
            : TestResult.Fail($"expected {expected} rows, got {actual.Rows.Count}");

    /// <summary>
    /// The loop runs to the longer list, so a missing or extra trailing row is reported. For
    /// example, 3 expected rows against 4 actual rows fails at row 4 with "should be no row".
    /// </summary>
    private static TestResult InOrder(IReadOnlyList<IReadOnlyList<object?>> expected, ResultSet actual)
    {
        for (var i = 0; i < Math.Max(expected.Count, actual.Rows.Count); i++)
        {
            if (i >= expected.Count || i >= actual.Rows.Count || !SameRow(expected[i], actual.Rows[i]))
            {
                return TestResult.Fail($"row {i + 1} should be {ShowRow(i < expected.Count ? expected[i] : null)}, got {ShowRow(i < actual.Rows.Count ? actual.Rows[i] : null)}");
            }
        }
        return TestResult.Pass("the rows match, in the expected order");
    }

    /// <summary>
    /// This is a multiset match: each expected row consumes one equal actual row, so duplicates
    /// must occur equally often. Expected (1),(1) against actual (1),(2) fails with missing row
    /// (1).
    /// </summary>
    private static TestResult AnyOrder(IReadOnlyList<IReadOnlyList<object?>> expected, ResultSet actual)
    {
        var left = actual.Rows.ToList();
        foreach (var row in expected)
        {
            var match = left.FindIndex(a => SameRow(row, a));
            if (match < 0)
            {
                return TestResult.Fail($"missing row {ShowRow(row)}");
            }
            left.RemoveAt(match);
        }
        // Any leftover actual rows mean there were more rows than expected. Only the first
        // leftover is named.
        return left.Count == 0
            ? TestResult.Pass("the rows match, in any order")
            : TestResult.Fail($"unexpected row {ShowRow(left[0])}");
    }

    private static TestResult Contains(IReadOnlyList<IReadOnlyList<object?>> expected, ResultSet actual)
    {
        // Nothing is removed here, so one actual row may satisfy several equal expected rows.
        var missing = expected.FirstOrDefault(row => !actual.Rows.Any(a => SameRow(row, a)));
        return missing is null
            ? TestResult.Pass($"the result contains the {expected.Count} expected rows")
            : TestResult.Fail($"missing row {ShowRow(missing)}");
    }

    private static TestResult Scalar(object? expected, ResultSet actual)
    {
        if (actual.Rows.Count != 1 || actual.Columns.Count != 1)
        {
            return TestResult.Fail($"expected a single value, got {actual.Rows.Count} rows of {actual.Columns.Count} columns");
        }
        return Same(expected, actual.Rows[0][0])
            ? TestResult.Pass($"the value is {ShowCell(expected)}")
            : TestResult.Fail($"the value should be {ShowCell(expected)}, got {ShowCell(actual.Rows[0][0])}");
    }

    private static bool SameRow(IReadOnlyList<object?> expected, IReadOnlyList<object?> actual) =>
        expected.Count == actual.Count && expected.Zip(actual).All(pair => Same(pair.First, pair.Second));

    /// <summary>
    /// One expected cell (a JSON value read back from the plan) against one DuckDB value: numbers
    /// by value whatever their type (INTEGER, BIGINT, HUGEINT, DECIMAL, DOUBLE), text only against
    /// text, anything else by its text form.
    /// </summary>
    private static bool Same(object? expected, object? actual)
    {
        // An expected null, as JSON null or C# null, matches only an actual SQL NULL.
        if (expected is JsonElement { ValueKind: JsonValueKind.Null } || expected is null)
        {
            return actual is null;
        }
        if (expected is JsonElement { ValueKind: JsonValueKind.Number } number)
        {
            // Doubles match within a relative 1e-9, with at least an absolute 1e-9: expected 0.1
            // matches 0.1000000000001 but not 0.1001. Integer and decimal types compare exactly as
            // decimal, so 3 matches a BIGINT 3 and a DECIMAL 3.00. Text never matches a number.
            return actual switch
            {
                double or float => number.TryGetDouble(out var d) && Math.Abs(d - Convert.ToDouble(actual)) <= 1e-9 * Math.Max(1, Math.Abs(d)),
                BigInteger big => number.TryGetDecimal(out var m) && (decimal)big == m,
                sbyte or byte or short or ushort or int or uint or long or ulong or decimal =>
                    number.TryGetDecimal(out var m) && Convert.ToDecimal(actual) == m,
                _ => false,
            };
        }
        // An expected JSON string matches only an actual string with the same characters. Other
        // kinds compare by their Text form, so JSON true matches bool true.
        return expected is JsonElement { ValueKind: JsonValueKind.String } text
            ? actual is string s && s == text.GetString()
            : actual is not null && Text(expected) == Text(actual);
    }

    /// <summary>
    /// Invariant culture keeps the output independent of the machine's culture, so 2.5m gives 2.5.
    /// JSON values other than strings and null give their raw JSON text.
    /// </summary>
    private static string Text(object? value) => value switch
    {
        null => "NULL",
        JsonElement { ValueKind: JsonValueKind.String } s => s.GetString()!,
        JsonElement { ValueKind: JsonValueKind.Null } => "NULL",
        JsonElement e => e.GetRawText(),
        DateOnly d => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
        DateTime t => t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
        bool b => b ? "true" : "false",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString() ?? "",
    };

    /// <summary>
    /// String values are quoted in messages, so text '1' reads differently from the number 1.
    /// </summary>
    private static string ShowCell(object? value) =>
        value is string or JsonElement { ValueKind: JsonValueKind.String } ? $"'{Text(value)}'" : Text(value);

    private static string ShowRow(IReadOnlyList<object?>? row) =>
        row is null ? "no row" : "(" + string.Join(", ", row.Select(ShowCell)) + ")";

    /// <summary>
    /// The pass is true only if every check passed. SQL grading reports no compile errors, output
    /// or error text.
    /// </summary>
    private static RoslynExecutionResult Result(IReadOnlyList<TestResult> results, Stopwatch watch) =>
        new(results.All(r => r.Passed), [], results, "", "", watch.ElapsedMilliseconds);
}
