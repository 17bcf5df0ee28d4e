/*
 * Defines a challenge showing that int division drops the fraction: total = 17 divided by groups =
 * 5 is printed as 3. The plan grades under C++17 against each group gets 3 with a newline. It
 * records / as the introduced operator.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter02_Operators;

public sealed class Lesson70203_IntegerDivision : CppLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 70203,
        Title: "Integer division truncates",
        Description: "Discover an important rule: dividing integers in C++ drops the fractional part.",
        Category: LessonCategory.CppOperators,
        Difficulty: 2,
        Prerequisites: new[] { 70202 },
        Tags: new[] { "cpp", "variables", "arithmetic", "division", "truncation" },
        EstimatedMinutes: 5,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 17);

    /// <summary>
    /// Worked numbers: 17 / 5 is exactly 3.4, the int result is 3, and the remainder of 2 is lost.
    /// The fourth item explains this to the learner.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: when both numbers are `int`, division keeps only the whole-number part of the result.",
        "Declare two `int` locals: `total = 17` and `groups = 5`.",
        "Print the line `each group gets 3` followed by a newline, where `3` is computed from `total / groups`.",
        "`17 / 5` would be `3.4` in arithmetic but is `3` here — when both operands are `int`, C++ drops the fractional part. We will revisit this rule when `double` and overload resolution arrive in Tier 4."
    ];

    /// <summary>
    /// The hint says the fraction is discarded rather than rounded. For positive operands, this
    /// means both 3.4 and 3.8 become 3.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "The division operator is `/`. With two `int` operands it returns an `int`; any fractional part is discarded (not rounded).",
        "Syntax skeleton: `std::cout << \"each group gets \" << (<total> / <groups>) << \"\\n\";`"
    ];

    /// <summary>
    /// The expected output holds the truncated 3. Printing 3.4 from a floating-point division would
    /// not match.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c++17",
            assertion: ClangLessonStrategyBase.StdoutEquals("each group gets 3\n"),
            starter: @"#include <iostream>

int main() {
    // Divide two ints, then print the truncated result
    return 0;
}
",
            introduced: ClangLessonIntroduced.Of(operators: new[] { "/" }),
            references: new[]
            {
                new ClangLessonReference(70202, "Multiplication with `*`"),
                new ClangLessonReference(80203, "The C sibling: integer `/` truncates identically")
            });
}
