/*
 * Defines a C challenge locked to c23 that checks a nullptr initialisation and comparison through
 * the program's printed text. Unlike the two lessons before it, this plan records introduced
 * tokens, which GetIntroducedTokens in the base class returns by rebuilding this plan.
 */
using System;
using System.Collections.Generic;
using Domain = SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter13_HistoricalEvolution;

public sealed class Lesson81302_C23Nullptr
    : Clang.CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        81302,
        "C23: nullptr arrives",
        "Try one of C23's newer features by using `nullptr` for null pointers.",
        LessonCategory.CHistorical,
        2,
        new[] { 81301 },
        new[] { "c", "c23", "history", "nullptr" },
        5,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.ClangC,
        102,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept first: C23 adds `nullptr` as a typed null-pointer constant.",
            "The standard picker is **locked to C23** for this lesson.",
            "Declare an `int *p = nullptr;`, then `printf(\"p is %s\\n\", p == nullptr ? \"null\" : \"set\");`.",
            "Expected output: `p is null` followed by a newline."
        };
    }

    /// <summary>
    /// rng is unused. The skeleton hint keeps placeholder texts, so the learner still picks the
    /// words that must match the expected output.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng)
    {
        return new[]
        {
            "Initialize the pointer with `nullptr`, then compare against `nullptr` in your expression.",
            "Use `%s` with a ternary result so output text depends on pointer state.",
            "Skeleton:\n`int *p = nullptr;`\n`printf(\"p is %s\\n\", p == nullptr ? \"<null text>\" : \"<set text>\");`"
        };
    }

    protected override Clang.ClangLessonPlan BuildClangPlan(Random rng)
    {
        // Tracing the expected output: p == nullptr is true, the ternary yields "null", and "p is
        // %s\n" prints "p is null\n". Of copies the keyword and operator arrays into lists and
        // leaves LibrarySymbols and Headers null, so the JSON options drop them. The starter holds
        // only a comment, so it prints nothing and fails StdoutEquals until the learner fills it
        // in.
        return Clang.CLessonStrategyBase.PlanFor(
            std: "c23",
            assertion: Clang.ClangLessonStrategyBase.All(
                Clang.ClangLessonStrategyBase.CompileSucceeds(),
                Clang.ClangLessonStrategyBase.StdoutEquals("p is null\n")
            ),
            starter: "#include <stdio.h>\n\nint main(void) {\n    // initialize with nullptr and print which state it is in\n    return 0;\n}\n",
            introduced: Clang.ClangLessonIntroduced.Of(
                keywords: ["nullptr"],
                operators: ["?:"]),
            references:
            [
                new Clang.ClangLessonReference(LessonNumber: 81301, Topic: "C99 modern shape"),
                new Clang.ClangLessonReference(LessonNumber: 71100, Topic: "C++11's nullptr (sibling)")
            ]);
    }
}
