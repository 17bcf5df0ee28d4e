/*
 * Builds the first foundations tutorial, which links a program to the text it prints and names
 * stdout as the output panel below the editor. Metadata places it after 80003 in the CFoundations
 * category, and BuildTutorial returns four panels without using rng. The third panel carries a
 * complete C program as its code sample. In the C# literal, every backslash and quote meant for
 * the learner is escaped once more. The C# text \\n therefore displays as the two characters
 * backslash and n, and \" displays a plain double quote.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00b_Foundations;

/// <summary>
/// First foundation tutorial — sets up the connection between a program and what appears on
/// screen. Without this, the next few <c>Challenge</c>s would feel arbitrary; learners need
/// to know what "output" is before they can write the lesson that produces some.
/// </summary>
public sealed class Lesson80004_WhatIsOutput : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites crosses over from the welcome chapter by naming 80003, and LessonNumber 5
    /// continues the count from there (80004 minus 79999). EstimatedMinutes drops to 3, the value
    /// all six foundations tutorials use, against 4 for the Chapter 0 ones. Tags adds foundations
    /// and output. The later foundations lessons keep foundations and swap the last tag for their
    /// own topic.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80004,
            Title: "What is output?",
            Description: "Learn where your program's text appears so output feels concrete from day one.",
            Category: LessonCategory.CFoundations,
            Difficulty: 1,
            Prerequisites: new[] { 80003 },
            Tags: new[] { "c", "tutorial", "foundations", "output" },
            EstimatedMinutes: 3,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 5);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "What programs do",
                Body:
                    "A program is a sequence of instructions the computer follows. On its own, that work is invisible — "
                    + "values move around inside memory, but the screen stays blank. If a program is going to be useful to "
                    + "a human, it has to **show** something somewhere. The most basic way to do that is to **print** text: "
                    + "write characters out where you can see them."),
            new TutorialPanel(
                Heading: "Where the text appears: standard output",
                Body:
                    "When a C program prints text, the text goes to a place called **standard output** — `stdout` for short. "
                    + "On your laptop, `stdout` is usually a terminal window. In this playground, `stdout` is the output panel "
                    + "below the editor: every line your program prints appears there. If your program never prints anything, "
                    + "the output panel stays empty even though the program ran."),
            new TutorialPanel(
                Heading: "A taste of what's coming",
                Body:
                    "The code below is the kind of one-liner that produces output. Don't worry about what every piece "
                    + "means yet — the next few tutorials will explain `\"...\"`, `\\n`, and `printf` one at a time. "
                    + "For now: when this program runs, the words **Hello!** show up in the output panel.",
                Code:
                    "#include <stdio.h>\n"
                    + "\n"
                    + "int main(void) {\n"
                    + "    printf(\"Hello!\\n\");\n"
                    + "    return 0;\n"
                    + "}\n"),
            new TutorialPanel(
                Heading: "Next",
                Body:
                    "Click **Continue** to learn what `\"Hello!\"` actually is — a **string**."),
        };
}
