/*
 * Defines a C challenge locked to the c89 standard, where passing means getting a compiler
 * diagnostic rather than program output. The inherited BuildAttempt gathers the hints, takes the
 * plan from BuildClangPlan, attaches those hints and serialises it to camelCase JSON as the
 * attempt's TestCode, with the instructions sent alongside.
 */
using System;
using System.Collections.Generic;
using Domain = SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter13_HistoricalEvolution;

public sealed class Lesson81300_C89DeclarationsBeforeStatements
    : Clang.CLessonStrategyBase
{
    /// <summary>
    /// LessonKind.Challenge sends BuildAttempt down the graded path, so BuildClangPlan must be
    /// overridden; the Tutorial branch would ship an empty TestCode instead.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        81300,
        "C89: declarations come first",
        "Time-travel to C89 and see how older rules can reject modern-looking code.",
        LessonCategory.CHistorical,
        2,
        new[] { 80100 },
        new[] { "c", "c89", "history" },
        6,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.ClangC,
        100,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// The Random argument is unused here, so learners get the same instructions on every attempt.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept first: language standards change what syntax is allowed, even for simple code.",
            "The standard picker is **locked to C89** for this lesson.",
            "Write a `main` that declares an `int x = 1;`, then calls `printf(\"x = %d\\n\", x);`, then declares an `int y = 2;` after the printf.",
            "Under C89 the second declaration is illegal — declarations must come before any statement in a block. Your goal is to produce a compile error whose message contains `mixing declarations and code`."
        };
    }

    protected override IReadOnlyList<string> BuildHints(Random rng)
    {
        return new[]
        {
            "Here success means seeing the expected compile error, not producing runnable output.",
            "Keep one declaration after a statement inside `main` to trigger the C89/C90 diagnostic.",
            "Skeleton order:\n`int x = ...;`\n`printf(...);`\n`int y = ...; // intentionally after statement`"
        };
    }

    protected override Clang.ClangLessonPlan BuildClangPlan(Random rng)
    {
        // Success means only that the diagnostics contain the fragment. The starter has no second
        // declaration, so it cannot meet the assertion until the learner adds one after printf.
        // Since no allowedStandards is passed, that field stays null and the JSON options leave it
        // out of the serialised plan.
        return Clang.CLessonStrategyBase.PlanFor(
            std: "c89",
            assertion: Clang.ClangLessonStrategyBase.CompileErrorContains("mixing declarations and code"),
            starter: "#include <stdio.h>\n\nint main(void) {\n    int x = 1;\n    printf(\"x = %d\\n\", x);\n    /* add a second declaration here AFTER printf to trigger the C89 error */\n    return 0;\n}\n",
            introduced: Clang.ClangLessonIntroduced.Empty,
            references:
            [
                new Clang.ClangLessonReference(LessonNumber: 80100, Topic: "printf basics")
            ]);
    }
}
