/*
 * Builds the escape-sequence tutorial: why some characters need a backslash form, the four forms
 * used in Chapter 1, a worked example, and a pointer onward. Metadata links it after 80005, and
 * BuildTutorial returns those four panels without reading rng. The code strings carry two layers
 * of escaping. C# \\n displays the C escape \n, C# \\\\ displays \\, and C# \\\" displays \". The
 * stdout lines of the worked example use single C# escapes instead. A real tab therefore appears
 * before world, followed by one backslash and one quote, which is what the C line prints. The
 * eight escape characters in that source line become four output characters.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00b_Foundations;

/// <summary>
/// Third foundation tutorial — explains the <c>\n</c>, <c>\t</c>, <c>\\</c>, <c>\"</c>
/// escape sequences. Built-in trick: this very lesson's panel renders the four escape
/// sequences inside a string and shows what they expand to — so the
/// learner sees the rule before being asked to use it.
/// </summary>
public sealed class Lesson80006_EscapeSequences : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites names 80005, LessonNumber is 7, and the escape-sequences tag names the topic.
    /// Nothing in this record depends on the panel contents, so the sample strings can be edited
    /// freely. Each edit to the source line of the worked example must be mirrored in the stdout
    /// lines under it, though. Both are typed by hand, and nothing in this class checks that they
    /// agree.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80006,
            Title: "Escape sequences",
            Description: "Learn escape sequences so you can format text exactly the way you want.",
            Category: LessonCategory.CFoundations,
            Difficulty: 1,
            Prerequisites: new[] { 80005 },
            Tags: new[] { "c", "tutorial", "foundations", "escape-sequences" },
            EstimatedMinutes: 3,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 7);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "Some characters can't be typed directly",
                Body:
                    "A string is text inside double quotes — easy. But what if you want a **newline** (line break) in your "
                    + "string? You can't just press Enter inside the quotes; the compiler would think your string is "
                    + "unfinished. And what if you want a literal `\"` character inside your string? The compiler would "
                    + "think the first one ended the string. C solves both problems the same way: special two-character "
                    + "sequences that start with a **backslash** `\\`. We call them **escape sequences**."),
            new TutorialPanel(
                Heading: "The four you'll use constantly",
                Body:
                    "Each escape sequence is **two characters in your source code** but represents **one character in the "
                    + "output**. `\\n` is two characters in the source (`\\` and `n`) but produces one newline byte in the "
                    + "output. These are the four every Chapter 1 lesson uses:",
                Code:
                    "\\n    // newline — moves the cursor to the start of the next line\n"
                    + "\\t    // tab — jumps the cursor to the next tab stop\n"
                    + "\\\\    // a literal backslash character in your output\n"
                    + "\\\"    // a literal double-quote inside the string (doesn't end it)\n"),
            new TutorialPanel(
                Heading: "Worked example",
                Body:
                    "The string below contains all four escape sequences. Reading left to right: the word `Hello`, then "
                    + "a newline (line break), then a tab, then the word `world`, then a literal backslash, then a "
                    + "literal double quote, then a period. Two characters in source for each escape; one character in "
                    + "the printed output for each.",
                Code:
                    "// Source code:\n"
                    + "\"Hello\\n\\tworld\\\\\\\".\"\n"
                    + "\n"
                    + "// What ends up on stdout:\n"
                    + "// Hello\n"
                    + "// \tworld\\\".\n"),
            new TutorialPanel(
                Heading: "Next",
                Body:
                    "Click **Continue** to learn what it means to **call a function** — the step that "
                    + "connects your string to the screen."),
        };
}
