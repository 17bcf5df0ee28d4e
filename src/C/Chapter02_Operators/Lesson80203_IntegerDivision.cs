/*
 * Defines the lesson on C integer division, where two int operands produce a truncated quotient.
 * Metadata chains it after the multiplication lesson 80202. The instructions set total = 17 and
 * groups = 5 and explain the dropped fraction. The Clang plan asserts the truncated result and
 * records `/` as introduced. Worked through: 17 / 5 is 3.4 arithmetically, but int division gives
 * 3, so the asserted line is `each group gets 3\n`; changing either operand changes that expected
 * text.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;
namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter02_Operators;

/// <summary>
/// `int / int` uses C's integer division semantics — the result is truncated toward zero,
/// which is a documented footgun for anyone migrating from Python, JavaScript, or Lua.
/// </summary>
public sealed class Lesson80203_IntegerDivision : CLessonStrategyBase
{
    /// <summary>
    /// EstimatedMinutes is 5 here, one more than the three arithmetic lessons before it, and the
    /// extra "truncation" tag marks the rule being taught.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80203,
        Title: "Integer division truncates",
        Description: "See how integer division drops the decimal part, a key C rule for later bugs.",
        Category: LessonCategory.COperators,
        Difficulty: 2,
        Prerequisites: [80202],
        Tags: ["c", "variables", "arithmetic", "division", "truncation"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 17,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The fourth instruction states the 3.4 versus 3 contrast; it has to stay in step with the
    /// total and groups values given just above it.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: dividing two `int` values keeps only the whole-number part.",
        "Declare two `int` locals: `total = 17` and `groups = 5`.",
        "Print the line `each group gets 3` followed by a newline, where `3` is computed from `total / groups`.",
        "Notice that `17 / 5` would be `3.4` in arithmetic but `3` here — when both operands are `int`, C drops the fractional part. We will revisit this when floating-point arrives in Tier 6.",
    ];

    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use `/` between the two variables and pass that expression to `%d`.",
        "Structural check: keep output text as words, and put only the computed value in `%d`.",
        "Skeleton: `printf(\"<message> %d\\n\", <dividend> / <divisor>);`",
    ];

    /// <summary>
    /// With both operands int and positive, C truncates toward zero, so the program prints 3 and
    /// not a rounded 4; the C++ reference, 70203, is labelled as truncating the same way.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c17",
        assertion: ClangLessonStrategyBase.StdoutEquals("each group gets 3\n"),
        starter:
            "#include <stdio.h>\n\n" +
            "int main(void) {\n" +
            "    // divide two ints and print the truncated result\n" +
            "    return 0;\n" +
            "}\n",
        introduced: ClangLessonIntroduced.Of(operators: ["/"]),
        references: [
            new ClangLessonReference(80202, "Multiplication with `*`"),
            new ClangLessonReference(70203, "The C++ sibling: integer `/` truncates the same way"),
        ]);
}
