/*
 * Grades Python submissions through Cli.Grade and checks both the exit code and the printed
 * messages. The cases cover passing solutions, a failing starter, a wrong boundary check, a syntax
 * error, a multi-line return value, an early exit() and a loop that prints without end.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Tests;

public class PythonTests
{
    [Fact]
    public void ElifChainPassesWithASolutionAndFailsWithItsStarter()
    {
        // Checks each threshold from the top down, so a score of 95 stops at the first branch and
        // gives 'A'.
        var solution = """
            def letter_grade(score):
                if score >= 90:
                    return 'A'
                elif score >= 80:
                    return 'B'
                elif score >= 70:
                    return 'C'
                elif score >= 60:
                    return 'D'
                else:
                    return 'F'
            """;
        var (exit, output) = Cli.Grade(20302, solution);
        Assert.Equal(0, exit);
        Assert.Contains("PASS:letter_grade matches all five buckets", output);

        // The seed 1 starter must fail, and the first reported case is 95 expecting 'A'.
        var starter = LessonCatalog.Find(20302)!.Build(1).CodeTemplate;
        (exit, output) = Cli.Grade(20302, starter);
        Assert.Equal(1, exit);
        Assert.Contains("FAIL:letter_grade(95) expected 'A'", output);
    }

    [Fact]
    public void RangeCheckThatIgnoresTheUpperBoundFails()
    {
        // Only the lower bound is checked, so n = 11 with low 1 and high 10 gives True where False
        // is expected.
        var (exit, output) = Cli.Grade(20204, "def in_range(n, low, high):\n    return low <= n\n");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL:in_range(11, 1, 10) expected False got True", output);
    }

    [Fact]
    public void AsyncLessonPassesWithoutTheStartersImport()
    {
        // Imports sleep by name instead of keeping the starter's import line, and still passes.
        var solution = """
            from asyncio import sleep

            async def double_then_add(x):
                await sleep(0)
                return x * 2 + 1
            """;
        var (exit, output) = Cli.Grade(21501, solution);
        Assert.Equal(0, exit);
        Assert.Contains("PASS:async/await flow correct", output);
    }

    [Fact]
    public void SyntaxErrorIsReportedAsACompileError()
    {
        var (exit, output) = Cli.Grade(20302, "def letter_grade(score)\n    return 'A'\n");
        Assert.Equal(1, exit);
        Assert.Contains("ERROR: line 1: SyntaxError: expected ':'", output);
    }

    [Fact]
    public void AMultiLineResultStaysOneLineAndAnEarlyExitIsNamed()
    {
        // The returned string holds a newline followed by text shaped like a PASS line. The output
        // shows it escaped on one line, and the summary still counts 0 passed.
        var (exit, output) = Cli.Grade(20100, "def greet():\n    return 'Hi\\nPASS:x'\n");
        Assert.Equal(1, exit);
        Assert.Contains("but got 'Hi\\nPASS:x'", output);
        Assert.Contains("0 passed, 1 failed", output);

        (exit, output) = Cli.Grade(20100, "def greet():\n    return 'Hi'\nexit()\n");
        Assert.Equal(1, exit);
        Assert.Contains("ERROR: the program ended (exit code 0) before run_tests() ran", output);
    }

    [Fact]
    public void ALoopThatPrintsForeverStopsAtTheTimeLimit()
    {
        // The output must be exactly the time-limit error and the summary, with none of the
        // printed x's.
        var (exit, output) = Cli.Grade(20302, "def letter_grade(score):\n    while True:\n        print('x' * 1000)\n");
        Assert.Equal(1, exit);
        Assert.Equal(["ERROR: time limit exceeded (10 s): does a loop never end?", "0 passed, 1 failed"], output.TrimEnd().Split('\n'));
    }
}
