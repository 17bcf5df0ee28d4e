/*
 * Grades SQL scripts against lesson tables and compares the result of the script. The checks cover
 * row order, column names, a single value, the effect of an UPDATE, a window count and a second
 * theme's tables. They also cover a parser error, an empty script and a query stopped by the time
 * limit.
 */
namespace SyleZa.Tests;

public class SqlTests
{
    [Fact]
    public void OrderedLessonNeedsTheOrderBy()
    {
        // This lesson compares rows in order, so the same query without ORDER BY fails on row 1,
        // giving 'Lovelace' where 'Eich' is expected.
        var (exit, output) = Cli.Grade(60300, "SELECT last_name FROM travelers ORDER BY last_name;");
        Assert.Equal(0, exit);
        Assert.Contains("PASS: the rows match, in the expected order", output);

        (exit, output) = Cli.Grade(60300, "SELECT last_name FROM travelers;");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: row 1 should be ('Eich'), got ('Lovelace')", output);
    }

    [Fact]
    public void UnorderedLessonTakesAnyOrderButTheRightColumns()
    {
        // Descending order still passes because this lesson ignores row order. Swapping last_name
        // for email fails on the column names.
        var (exit, output) = Cli.Grade(60101, "SELECT first_name, last_name FROM travelers ORDER BY id DESC;");
        Assert.Equal(0, exit);
        Assert.Contains("PASS: the rows match, in any order", output);

        (exit, output) = Cli.Grade(60101, "SELECT first_name, email FROM travelers;");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: columns should be first_name, last_name, got first_name, email", output);
    }

    [Fact]
    public void ScalarLessonComparesNumbersByValue()
    {
        // ROUND of a DECIMAL divided by an integer is a DOUBLE in DuckDB; the lesson wrote 560.0m.
        var (exit, output) = Cli.Grade(61102, "SELECT ROUND(SUM(avg_daily_cost) / 3, 1) FROM destinations;");
        Assert.Equal(0, exit);
        Assert.Contains("PASS: the value is 560.0", output);

        (exit, output) = Cli.Grade(61102, "SELECT SUM(avg_daily_cost) FROM destinations;");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: the value should be 560.0, got 1680", output);
    }

    [Fact]
    public void DmlLessonRunsTheWholeScriptAndChecksItsLastSelect()
    {
        // The whole script runs, and the value from its final SELECT is the one compared.
        var (exit, output) = Cli.Grade(61302,
            "UPDATE trips SET status = 'complete' WHERE status = 'active';\nSELECT COUNT(*) FROM trips WHERE status = 'complete';");
        Assert.Equal(0, exit);
        Assert.Contains("PASS: the value is 16", output);

        (exit, output) = Cli.Grade(61302,
            "UPDATE trips SET status = 'complete' WHERE status = 'cancelled';\nSELECT COUNT(*) FROM trips WHERE status = 'complete';");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: the value should be 16, got 13", output);
    }

    [Fact]
    public void WindowCountsTheRowsTheFilterLeaves()
    {
        // COUNT(*) OVER () counts only the rows the WHERE clause keeps, so total is 3 for ids 1 to
        // 3.
        var (exit, output) = Cli.Grade(61500, "SELECT id, COUNT(*) OVER () AS total FROM travelers WHERE id <= 3 ORDER BY id;");
        Assert.Equal(0, exit);
        Assert.Contains("3 passed, 0 failed", output);
    }

    [Fact]
    public void SameLessonOnASecondTheme()
    {
        // With --theme video-games, the same lesson id is graded against the players table instead
        // of travelers.
        var (exit, output) = Cli.Grade(60300, "SELECT last_name FROM players ORDER BY last_name;", "--theme", "video-games");
        Assert.Equal(0, exit);
        Assert.Contains("3 passed, 0 failed", output);
    }

    [Fact]
    public void SyntaxErrorIsReportedAsSuch()
    {
        // The misspelled keyword surfaces as an ERROR line carrying the parser's own message.
        var (exit, output) = Cli.Grade(60300, "SELEC last_name FROM travelers;");
        Assert.Equal(1, exit);
        Assert.Contains("ERROR: SQL error: Parser Error: syntax error at or near \"SELEC\"", output);
    }

    [Fact]
    public void EmptyStarterFailsAndAHugeResultStopsAtTheTimeLimit()
    {
        // An empty script is reported as a FAIL, not an ERROR.
        var (exit, output) = Cli.Grade(60500, "");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: the script is empty; write a query", output);

        // The stopwatch requires the whole run to finish in under 20 s. That means the 10 s limit
        // has to stop the 50-million-row query rather than wait for it to finish.
        var watch = System.Diagnostics.Stopwatch.StartNew();
        (exit, output) = Cli.Grade(60100, "SELECT * FROM range(50000000);");
        Assert.Equal(1, exit);
        Assert.Contains("ERROR: the script ran past the time limit of 10 s", output);
        Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), $"took {watch.Elapsed}");
    }
}
