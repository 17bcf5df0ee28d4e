/*
 * Drives the C# grader end to end through Cli.Grade, which writes each submission to a temporary
 * file and runs the grade command. Exit code 0 means every check passed, and 1 means at least one
 * check failed or errored.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Tests;

public class CSharpGradingTests
{
    [Fact]
    public void ClassMembersLessonPassesWithCorrectSolutionAndFailsWithStarter()
    {
        // For seed 3 the checks include Classify(33) == "high", so the boundary value itself must
        // classify as high.
        var (exit, output) = Cli.Grade(300, """
            public string Classify(int n)
            {
                return n >= 33 ? "high" : "low";
            }
            """, "--seed", "3");
        Assert.Equal(0, exit);
        Assert.Contains("PASS: Classify(33) == \"high\"", output);
        Assert.Contains("5 passed, 0 failed", output);

        (exit, output) = Cli.Grade(300, LessonCatalog.Find(300)!.Build(3).CodeTemplate, "--seed", "3");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: ", output);

        (exit, output) = Cli.Grade(1200, LessonCatalog.Find(1200)!.Build(1).CodeTemplate);
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: addTen did not return input + 10", output);
        Assert.Contains("FAIL: callCount expected 3 but was 0", output);
    }

    [Fact]
    public void MethodBodyLessonReadsTheDeclaredLocal()
    {
        var attempt = LessonCatalog.Find(103)!.Build(5);
        // Declares the seeded local with its seeded value. The trailing CRLF shows that a Windows
        // line break still grades as a pass.
        var (exit, output) = Cli.Grade(103, $"int {attempt.Seed["name"]} = {attempt.Seed["value"]};\r\n", "--seed", "5");
        Assert.Equal(0, exit);
        Assert.Contains("2 passed, 0 failed", output);

        (exit, output) = Cli.Grade(103, attempt.CodeTemplate, "--seed", "5");
        Assert.Equal(1, exit);
        // The starter leaves the local undeclared, so LookupLocalSnippet falls back to
        // typeof(void), whose Name prints as Void.
        Assert.Contains($"FAIL: {attempt.Seed["name"]} should be int but was Void", output);

        (exit, output) = Cli.Grade(103, $"int {attempt.Seed["name"]};", "--seed", "5");
        Assert.Equal(1, exit);
        // A declaration without the value passes the type check, while the run as a whole still
        // fails.
        Assert.Contains($"PASS: {attempt.Seed["name"]} is of type int", output);
    }

    [Fact]
    public void SubmissionThatDoesNotCompileReportsItsErrors()
    {
        var (exit, output) = Cli.Grade(300, "public string Classify(int n) { return n }", "--seed", "3");
        Assert.Equal(1, exit);
        // The diagnostic names submission.cs rather than the temporary file's path.
        Assert.Contains("ERROR: submission.cs(1,42): error CS1002: ; expected", output);
    }

    [Fact]
    public void EndlessLoopIsStoppedByTheTimeLimit()
    {
        var (exit, output) = Cli.Grade(300, "public string Classify(int n) { while (true) { } }", "--seed", "3");
        Assert.Equal(1, exit);
        Assert.Contains("ERROR: time limit of 2 s exceeded", output);
    }
}
