/*
 * Defines the opening C output challenge as a lesson strategy: fixed metadata places it in the
 * curriculum, two lists supply what the learner reads, and a Clang plan bundles the C standard,
 * starter source, expected output and introduced symbols. The instructions, hints, starter comment
 * and assertion all describe one greeting line, so changing the greeting means editing all four
 * together.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter01_HelloAndOutput;

/// <summary>
/// First tangible C behavior: `printf("Hello, world!\n");`.
/// This lesson establishes the rhythm every later C lesson repeats.
/// </summary>
public sealed class Lesson80100_HelloWorld : CLessonStrategyBase
{
    /// <summary>
    /// Id 80100 and LessonNumber 11 locate the lesson, and Prerequisites names 80003 as the lesson
    /// that comes before it.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80100,
        Title: "Hello, world",
        Description: "Write your first real C output line and see how code turns into visible results.",
        Category: LessonCategory.COutput,
        Difficulty: 1,
        Prerequisites: [80003],
        Tags: ["c", "printf", "hello"],
        EstimatedMinutes: 3,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 11,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The C# escape `\\n` reaches the learner as the two visible characters `\n`, matching the
    /// newline that the expected output ends with.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `printf` sends text to the output panel, and `\\n` finishes the line cleanly.",
        "Use `printf` to print the line `Hello, world!` followed by a newline.",
        "Leave the scaffold's `return 0;` in place at the bottom of `main`.",
        "New here: hover any highlighted term in these instructions — like `printf`, `\\n`, or `<stdio.h>` — to read what it is and where it comes from in the Concept Reference pane on the right.",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Think in layers: function name, opening `(`, one string argument, closing `)`, then `;`.",
        "Structural check: your string should contain the greeting text and end with `\\n` so output is exactly one line.",
        "Skeleton: `printf(\"<greeting text>\\n\");`",
    ];

    /// <summary>
    /// The expected stdout ends in a newline, so printing `Hello, world!` without `\n` gives output
    /// that does not equal it. The starter already includes `&lt;stdio.h&gt;`, which declares
    /// printf, and keeps `return 0;`, leaving only the call to write.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("Hello, world!\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // call printf once to show the greeting line\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(librarySymbols: ["printf"]),
        references: [new ClangLessonReference(80002, "The scaffold")]);
}
