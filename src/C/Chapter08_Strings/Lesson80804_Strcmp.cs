using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter08_Strings;

/// <summary>
/// Compares two C strings by content. This one calls out one of the most
/// common C mistakes directly:
///
/// <c>if (s1 == s2)</c>
///
/// compares pointer values, not text contents. The correct test for
/// equal strings is <c>strcmp(s1, s2) == 0</c>.
/// </summary>
public sealed class Lesson80804_Strcmp : CLessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 80804,
        Title: "Comparing strings with strcmp",
        Description: "Compare text content correctly instead of accidentally comparing addresses.",
        Category: LessonCategory.CStrings,
        Difficulty: 2,
        Prerequisites: [80803],
        Tags: ["c", "strings", "strcmp", "comparison"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 52,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `strcmp` compares bytes of strings, while `==` compares pointer values.",
        "Declare `const char *a = \"banana\";` and `const char *b = \"banana\";`.",
        "Test for equal CONTENTS using `strcmp(a, b) == 0`. If it returns zero, print `same`; otherwise print `different`.",
        "Expected output: `same` followed by a newline.",
        "Why not `a == b`: in C, that's a pointer comparison — it compares whether `a` and `b` point at the same byte in memory, not whether the contents match. (Sometimes the compiler will pool identical string literals into one address and you get lucky, but you can't count on it.) `strcmp` is the right tool.",
    ];

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use `strcmp(a, b) == 0` as the equality condition.",
        "Place one print in the true branch and another in `else`.",
        "Skeleton: `if (strcmp(<a>, <b>) == 0) { printf(\"<equal text>\\n\"); } else { printf(\"<different text>\\n\"); }`",
    ];

    /// <inheritdoc />
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("same\n"),
            starter:
                "#include <stdio.h>\n#include <string.h>\n\n" +
                "int main(void) {\n" +
                "    // compare strings with strcmp and print based on result\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Of(
                librarySymbols: new[] { "strcmp" }),
            references:
            [
                new ClangLessonReference(80300, "Equality test"),
                new ClangLessonReference(80803, "<string.h> functions"),
            ]);
}
