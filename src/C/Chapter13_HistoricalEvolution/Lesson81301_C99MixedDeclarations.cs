/*
 * Defines a C challenge locked to c99 that keeps the previous lesson's declaration order but must
 * now compile and print. Its plan goes through the same inherited serialisation as the other Clang
 * lessons.
 */
using System;
using System.Collections.Generic;
using Domain = SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter13_HistoricalEvolution;

public sealed class Lesson81301_C99MixedDeclarations
    : Clang.CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        81301,
        "C99: declarations anywhere",
        "Re-run the same pattern under C99 and watch the newer rule accept it.",
        LessonCategory.CHistorical,
        2,
        new[] { 81300 },
        new[] { "c", "c99", "history" },
        4,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.ClangC,
        101,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// rng is unused. The doubled backslash makes the learner see the two characters \n in the
    /// expected-output text rather than a line break.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept first: the same code can fail or pass depending on the chosen C standard.",
            "The standard picker is **locked to C99** for this lesson.",
            "Write the same shape as the previous lesson — a printf between two declarations — and verify it compiles AND runs.",
            "Print exactly `x = 1\\n`. The second declaration doesn't need to be used; declaring it is the point."
        };
    }

    protected override IReadOnlyList<string> BuildHints(Random rng)
    {
        return new[]
        {
            "Keep the same statement/declaration order as the previous lesson.",
            "This time, submit for a clean compile plus expected output under C99.",
            "Skeleton: declaration, `printf`, later declaration, then `return 0;`."
        };
    }

    protected override Clang.ClangLessonPlan BuildClangPlan(Random rng)
    {
        // All wraps both checks in an AllOfClangAssertion, so the attempt passes only if the
        // source compiles and stdout is exactly "x = 1\n". Here x is 1, and the doubled backslash
        // in the C# string puts \n into the C source, so printf ends the line with a newline. Any
        // extra output or a missing newline fails the exact string match.
        return Clang.CLessonStrategyBase.PlanFor(
            std: "c99",
            assertion: Clang.ClangLessonStrategyBase.All(
                Clang.ClangLessonStrategyBase.CompileSucceeds(),
                Clang.ClangLessonStrategyBase.StdoutEquals("x = 1\n")
            ),
            starter: "#include <stdio.h>\n\nint main(void) {\n    int x = 1;\n    printf(\"x = %d\\n\", x);\n    int y = 2; // <- legal in C99\n    (void)y;   // silence the unused-variable warning\n    return 0;\n}\n",
            introduced: Clang.ClangLessonIntroduced.Empty,
            references:
            [
                new Clang.ClangLessonReference(LessonNumber: 81300, Topic: "Same shape, C89 rejection")
            ]);
    }
}
