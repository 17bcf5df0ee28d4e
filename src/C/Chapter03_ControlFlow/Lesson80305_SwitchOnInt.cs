/*
 * Defines the switch challenge, which routes weekday = 2 to one of four messages. Metadata chains
 * it after the do/while lesson 80304 and raises difficulty to 3. The instructions name each case
 * label and its text, and the Clang plan asserts one line and records four keywords as introduced.
 * Case 2 prints `Tuesday\n` and its `break` leaves the switch. Without that `break`, C falls
 * through into case 3 and default, printing `Tuesday\nWednesday\nSome other day\n`, which does not
 * equal the assertion; this is how grading catches missing breaks. The weekday value and the
 * asserted line must change together.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter03_ControlFlow;

/// <summary>
/// `switch (int_value) { case N: ...; break; default: ...; }` maps one integer value
/// to a message without a long if/else chain. Explicit `break` at the end of each arm
/// prevents C's fallthrough default from surprising the grader with extra lines.
/// </summary>
public sealed class Lesson80305_SwitchOnInt : CLessonStrategyBase
{
    /// <summary>
    /// At 8 minutes and difficulty 3 this is the largest lesson in the chapter, and its Tags list
    /// every keyword the plan introduces.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80305,
        Title: "Switch on an integer",
        Description: "Route one value to the right message using a tidy multi-way branch.",
        Category: LessonCategory.CControlFlow,
        Difficulty: 3,
        Prerequisites: [80304],
        Tags: ["c", "control-flow", "switch", "case", "break", "default"],
        EstimatedMinutes: 8,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 23,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The fourth instruction names this lesson's own Id, 80305, so renumbering the lesson also
    /// means editing that string.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `switch` is for one value with many named cases.",
        "Declare an `int` local `weekday = 2` (Monday = 1, Tuesday = 2, Wednesday = 3, everything else maps to a generic message).",
        "Use a `switch` statement on `weekday` with four arms: `case 1:` prints `Monday`, `case 2:` prints `Tuesday`, `case 3:` prints `Wednesday`, `default:` prints `Some other day`.",
        "Each arm ends with `break;` so the cases do not fall through (C's default behavior is to fall through — Lesson 80305 deliberately does NOT demonstrate fallthrough; we will explore that idiom in a later chapter).",
        "Each printed line ends with a newline.",
    ];

    /// <summary>
    /// The default branch runs for any weekday outside 1 to 3, so changing weekday to such a value
    /// would require the assertion to read `Some other day\n`.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Build the frame first: `switch (<value>) { case ...; break; ... default: ...; break; }`.",
        "Each case should print one line and then `break;` to prevent accidental fallthrough.",
        "Keep a `default` branch so unmatched values still produce predictable output.",
        "Skeleton:\n`switch (<int value>) {`\n`    case <const>: printf(\"<text>\\n\"); break;`\n`    // other cases`\n`    default: printf(\"<fallback>\\n\"); break;`\n`}`",
    ];

    /// <summary>
    /// Three references are listed: the previous lesson, the integer-division lesson 80203, and the
    /// C++ counterpart 70305.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("Tuesday\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // write a switch with case arms plus a default fallback\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(
            keywords: ["switch", "case", "break", "default"]),
        references: [
            new ClangLessonReference(80304, "do/while + post-test loops"),
            new ClangLessonReference(80203, "Why `switch` is integer-only: C's integer-arithmetic mindset"),
            new ClangLessonReference(70305, "The C++ sibling: switch on an integer"),
        ]);
}
