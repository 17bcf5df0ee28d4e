/*
 * Defines the lesson that adds `||` and `!` to predicate functions. `is_extreme(x)` returns 1 for
 * 0 or 100, and `main` negates its result to print `ordinary`. The metadata chains it after 80403
 * and raises the difficulty to 3. The instructions and hints fix the names while leaving the
 * checks as placeholders. `BuildClangPlan` holds the c17 starter, the expected stdout, and both
 * new operators.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter04_Functions;

public sealed class Lesson80404_LogicalOrNot : CLessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 80404,
        Title: "|| and !: extending guard clauses",
        Description: "Expand your predicate toolbox with OR and NOT for richer decisions.",
        Category: LessonCategory.CFunctions,
        Difficulty: 3,
        Prerequisites: [80403],
        Tags: ["c", "functions", "logical-or", "logical-not", "predicate"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 28,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The printed branch is the negated case: output appears only when the predicate returns 0.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: `||` means either condition can pass, and `!` flips true/false.",
        "Above `main`, define `int is_extreme(int x)` that returns `1` when `x` equals `0` OR equals `100`, and `0` otherwise.",
        "Inside `main`, call `is_extreme(50)`. If the result is FALSY (i.e. NOT extreme), print `ordinary` followed by a newline.",
        "Expected output: a single line `ordinary`."
    };

    /// <summary>
    /// The hint puts `!` around the whole call, so it negates the returned 0 or 1 rather than the
    /// argument.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Inside the function, combine two equality checks with `||`.",
        "In `main`, wrap the function call with `!` to handle the non-extreme case.",
        "Skeleton:\n" +
        "`int <predicate>(int x) { return <check A> || <check B>; }`\n" +
        @"`if (!<predicate>(<value>)) { printf(""<message>\n""); }`"
    };

    /// <summary>
    /// Worked trace: `is_extreme(50)` evaluates 50 == 0 (false) || 50 == 100 (false), which gives
    /// 0. Then `!0` is 1, so `ordinary\n` prints and matches the assertion. Calling it with 0 or
    /// 100 would print nothing.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("ordinary\n"),
            starter: "#include <stdio.h>\n\n// define a predicate that uses ||\n\nint main(void) {\n    // negate the predicate result with ! for the branch\n    return 0;\n}\n",
            // New operators: `||` and `!`.
            ClangLessonIntroduced.Of(null, null, null, new[] { "||", "!" }),
            allowedStandards: null,
            references: new[]
            {
                new ClangLessonReference(80403, "The companion: &&"),
                new ClangLessonReference(70404, "The C++ sibling: || and ! with a bonus overloading example")
            });
}
