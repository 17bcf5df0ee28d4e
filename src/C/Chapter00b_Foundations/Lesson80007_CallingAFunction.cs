/*
 * Gives the tutorial on function calls: main as a function, the name-parentheses-arguments shape
 * of a call, and printf as the function that writes to stdout. Metadata orders it after 80006.
 * BuildTutorial returns four panels, the same on every call since rng is unused. The second and
 * third panels carry annotated call samples whose trailing comments are padded with spaces to line
 * up in a column. Changing one call's text means re-padding its comment. The C# source doubles
 * each backslash so that the learner sees the C escape \n.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter00b_Foundations;

/// <summary>
/// Fourth foundation tutorial — explains function calls and argument lists. Without this
/// the <c>printf</c> syntax in the next several lessons would feel like magic.
/// </summary>
public sealed class Lesson80007_CallingAFunction : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites names 80006, and LessonNumber is 8, keeping the Id minus 79999 pattern. The
    /// functions tag labels the topic. The third panel's last annotation defers the semicolon to
    /// the next tutorial, and 80008, the statements lesson, lists this Id as its prerequisite. The
    /// two texts rely on that order, so moving either lesson would leave the forward reference
    /// pointing at the wrong lesson. The getchar sample only illustrates a zero-argument call; this
    /// class never runs it.
    /// </summary>
    public override LessonMetadata Metadata { get; } =
        new(
            Id: 80007,
            Title: "Calling a function",
            Description: "Understand function calls so you can ask code to do jobs for you.",
            Category: LessonCategory.CFoundations,
            Difficulty: 1,
            Prerequisites: new[] { 80006 },
            Tags: new[] { "c", "tutorial", "foundations", "functions" },
            EstimatedMinutes: 3,
            Runtime: LessonGradingRuntime.ClangC,
            Kind: LessonKind.Tutorial,
            LessonNumber: 8);

    /// <summary>Tutorial content — instead of tasks, test data, etc.</summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) =>
        new[]
        {
            new TutorialPanel(
                Heading: "Functions are verbs",
                Body:
                    "A **function** is a piece of code with a name and a job. When you want it to do that job, you **call** it "
                    + "— write its name followed by parentheses with the inputs you want to hand it inside. We've actually "
                    + "been writing one all along: `main` is a function. The body inside the curly braces is what runs when "
                    + "the program starts. What we haven't done yet is call any *other* function from inside `main` — that's "
                    + "how a program does work beyond what `main`'s own body says."),
            new TutorialPanel(
                Heading: "Anatomy of a call",
                Body:
                    "A function call has three pieces: the **name**, the **parentheses**, and the **arguments** between them. "
                    + "Arguments are the inputs you hand the function so it knows what to work on. Some functions take zero "
                    + "arguments — you still write the empty parentheses to say *'do your job now'*. Others take one, two, "
                    + "three, or more — separated by commas.",
                Code:
                    "name(/* arguments here, separated by commas */)\n"
                    + "\n"
                    + "// Examples (don't worry about what these do yet):\n"
                    + "printf(\"hi\\n\");             // one argument: the string \"hi\\n\"\n"
                    + "printf(\"%d\\n\", 42);          // two arguments: a string and the integer 42\n"
                    + "getchar();                    // zero arguments — still need ()\n"),
            new TutorialPanel(
                Heading: "Meet printf",
                Body:
                    "**printf** (read it as *'print-f'*) is the function that prints to stdout. It lives in `<stdio.h>` — "
                    + "that's why every C scaffold starts with `#include <stdio.h>` at the top. You hand `printf` a string "
                    + "as its first argument; `printf` writes that string to stdout, character by character, including any "
                    + "escape sequences inside it. Calling it looks like this:",
                Code:
                    "printf(\"Hello, world!\\n\");\n"
                    + "// Reading left to right:\n"
                    + "//   `printf`               -> the function's name\n"
                    + "//   `(\"Hello, world!\\n\")` -> the parentheses with one argument\n"
                    + "//   `\"Hello, world!\\n\"`   -> the argument: a string ending in a newline\n"
                    + "//   `;`                    -> the next tutorial covers this\n"),
            new TutorialPanel(
                Heading: "Next",
                Body:
                    "Click **Continue** to learn about **statements** and the semicolon you may have "
                    + "noticed at the end of every line."),
        };
}
