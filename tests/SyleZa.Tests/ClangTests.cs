/*
 * Tests C and C++ lesson grading end to end through Cli. Grade submits a program for a lesson id
 * and returns the exit code and the printed output. Starter takes the handed-out starter from what
 * show prints. The tests expect exit code 0 when every check passes, 1 on a FAIL or ERROR line,
 * and 2 when the requested standard is refused.
 */
using System.Text.Json;

namespace SyleZa.Tests;

public class ClangTests
{
    /// <summary>The starter the learner is handed: it travels inside the plan that `show` prints.</summary>
    private static string Starter(int id)
    {
        var (_, output) = Cli.Run("show", id.ToString());
        // The plan is read as the first line after the "## Test code" heading, so it must be
        // printed as single-line JSON. First throws if the heading is missing or is the last line.
        var plan = output.Split('\n').SkipWhile(l => l != "## Test code").Skip(1).First();
        return JsonDocument.Parse(plan).RootElement.GetProperty("starter").GetString()!;
    }

    [Theory]
    [InlineData(80100, "#include <stdio.h>\n\nint main(void) {\n    printf(\"Hello, world!\\n\");\n    return 0;\n}\n")]
    [InlineData(70100, "#include <iostream>\n\nint main() {\n    std::cout << \"Hello, world!\\n\";\n    return 0;\n}\n")]
    public void StdoutLessonPassesACorrectProgramAndFailsTheStarter(int id, string program)
    {
        var (exit, output) = Cli.Grade(id, program);
        Assert.Equal(0, exit);
        Assert.Contains("PASS: stdout is \"Hello, world!\\n\"", output);

        (exit, output) = Cli.Grade(id, Starter(id));
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: stdout is \"\", expected \"Hello, world!\\n\"", output);
    }

    [Fact]
    public void CompileErrorLessonPassesTheC90ErrorAndFailsTheCompilingStarter()
    {
        var (exit, output) = Cli.Grade(81300,
            "#include <stdio.h>\n\nint main(void) {\n    int x = 1;\n    printf(\"x = %d\\n\", x);\n    int y = 2;\n    return y;\n}\n");
        Assert.Equal(0, exit);
        Assert.Contains("PASS: the compile error contains \"mixing declarations and code\"", output);

        (exit, output) = Cli.Grade(81300, Starter(81300));
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: the program compiles; expected a compile error", output);
    }

    [Fact]
    public void CrashingProgramIsAnErrorEvenWithTheRightOutput()
    {
        // The program flushes the right greeting before writing through a null pointer, so its
        // output alone would pass. The crash with signal 11 must still turn the run into an error.
        var (exit, output) = Cli.Grade(80100,
            "#include <stdio.h>\n\nint main(void) {\n    printf(\"Hello, world!\\n\");\n    fflush(stdout);\n    int *p = NULL;\n    *p = 1;\n    return 0;\n}\n");
        Assert.Equal(1, exit);
        Assert.Contains("ERROR: the program crashed (signal 11)", output);
    }

    [Theory]
    [InlineData(81302, "#include <stdio.h>\n\nint main(void) {\n    int *p = nullptr;\n    printf(\"p is %s\\n\", p == nullptr ? \"null\" : \"set\");\n    return 0;\n}\n")]
    [InlineData(71104, "#include <iostream>\n#include <format>\n\nint main() {\n    std::cout << std::format(\"x = {}, y = {}\\n\", 3, 4);\n    return 0;\n}\n")]
    public void NewStandardLessonsPassCorrectPrograms(int id, string program)
    {
        var (exit, output) = Cli.Grade(id, program);
        Assert.Equal(0, exit);
        // Each of these lessons is expected to run exactly two checks, which the summary on the
        // last output line reports.
        Assert.EndsWith("2 passed, 0 failed", output.Trim());
    }

    [Fact]
    public void StandardOutsideTheAllowedListIsRefused()
    {
        // c89 is not in the lesson's allowed list, so grading is refused and the message lists the
        // allowed standards in order.
        var (exit, output) = Cli.Grade(80505, "int main(void) { return 0; }\n", "--std", "c89");
        Assert.Equal(2, exit);
        Assert.Equal("lesson 80505 is graded under c99, c11, c17, c23, not c89", output.Trim());
    }
}
