/*
 * Grades JavaScript submissions through the command line's grade verb, using Cli.Grade to write
 * each one to a temporary file first. The tests expect exit 0 when every check passes, and exit 1
 * when a check fails or the code does not parse. They look for the PASS:, FAIL: or ERROR: lines in
 * the printed output.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Tests;

public class JavaScriptTests
{
    [Fact]
    public void SyncLessonPassesACorrectSolutionAndFailsItsStarter()
    {
        // Applies += first and then *=, matching the order the expected PASS line names.
        const string solution = """
            function priceWithTax(base, plusFlat, timesRate) {
                let price = base;
                price += plusFlat;
                price *= timesRate;
                return price;
            }
            """;
        var (exit, output) = Cli.Grade(30206, solution);
        Assert.Equal(0, exit);
        Assert.Contains("PASS:priceWithTax adds with += then multiplies with *=", output);

        (exit, output) = Cli.Grade(30206, LessonCatalog.Find(30206)!.Build(1).CodeTemplate);
        Assert.Equal(1, exit);
        Assert.Contains("FAIL:priceWithTax(100, 5, 1.1) expected 115.5 but got undefined", output);
    }

    [Fact]
    public void AsyncLessonAwaitsRunTests()
    {
        var (exit, output) = Cli.Grade(31305, "async function addTwo(a, b) { return (await a) + (await b); }");
        Assert.Equal(0, exit);
        Assert.Contains("PASS:addTwo awaits both", output);
    }

    [Fact]
    public void HelloWorldReadsWhatWasPrinted()
    {
        // The greeting target comes from the seed's "target" entry. The submission adds a
        // console.info line and a %s placeholder, and the greeting check must still pass.
        var place = LessonCatalog.Find(30100)!.Build(1).Seed["target"];
        var (exit, output) = Cli.Grade(30100, $"console.info(\"warming up\");\nconsole.log(\"Hello, %s\", \"{place}\");");
        Assert.Equal(0, exit);
        Assert.Contains("PASS:console.log printed the expected greeting", output);
    }

    [Fact]
    public void MissingClosingBraceReportsTheSyntaxError()
    {
        // The function body is never closed, so grading stops with an ERROR line carrying the
        // parser's message instead of FAIL lines.
        var (exit, output) = Cli.Grade(30104, "function isAdult(age) {\n    return age >= 18;\n");
        Assert.Equal(1, exit);
        Assert.Contains("ERROR: SyntaxError: Unexpected end of input", output);
    }

    [Fact]
    public void AMultiLineResultStaysOneResult()
    {
        // The starter's result spans several lines, yet the output must be exactly one FAIL line
        // and the summary line.
        var (exit, output) = Cli.Grade(30109, LessonCatalog.Find(30109)!.Build(1).CodeTemplate);
        Assert.Equal(1, exit);
        var lines = output.TrimEnd().Split('\n');
        Assert.Equal(2, lines.Length);
        Assert.StartsWith("FAIL:box('hi') expected", lines[0]);
        Assert.Equal("0 passed, 1 failed", lines[1]);
    }
}
