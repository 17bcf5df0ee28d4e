/*
 * Defines a lesson that succeeds only when the learner's program fails to compile. The learner
 * binds a non-const `int&` to the value returned by `compute()`. `Metadata` places it after 70604.
 * The builders return fixed text explaining the rule. `BuildClangPlan` expects a compiler
 * diagnostic fragment instead of program output.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter06_References;

public sealed class Lesson70605_NonConstRefToTemporary : CppLessonStrategyBase
{
    /// <summary>
    /// Tags include compile-error, matching the diagnostic-based assertion in the plan.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70605,
        Title: "When a reference won't compile",
        Description: "Trigger a useful compile error on purpose so you understand a common reference pitfall.",
        Category: LessonCategory.CppReferences,
        Difficulty: 3,
        Prerequisites: new[] { 70604 },
        Tags: new[] { "cpp", "references", "rvalue", "compile-error" },
        EstimatedMinutes: 8,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 41,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The instructions tell the learner nothing needs printing, since the assertion in the plan
    /// does not inspect output.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        @"Big idea: some lessons teach by failure, and this one helps you read an important compiler message.",
        @"Above `main`, define `int compute()` that returns `42`.",
        @"Inside `main`, attempt to bind a NON-const reference to the function's return value: `int& r = compute();`. This SHOULD NOT compile — the lesson succeeds when Clang refuses it.",
        @"You do not need to stream anything; the grader checks the compiler's diagnostic instead of the program's output.",
        @"Read the hints carefully — the error message and what it means are the whole point of the lesson."
    };

    /// <summary>
    /// The fourth hint states that the grader matches a text fragment, not the full message; it
    /// must name the same fragment as the assertion below.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"`compute()` returns an `int` BY VALUE — a temporary that exists only for the duration of the surrounding expression. A non-const lvalue reference (`int&`) cannot bind to a temporary, because the temporary has no stable storage to be an alias for.",
        @"Why is this a rule? Conceptually, a non-const reference advertises 'I might modify this' — but the underlying object is about to be destroyed. Letting you write through it would be writing to dead storage.",
        @"The fix in real code is either (a) `const int& r = compute();` — `const` references CAN bind to temporaries (the standard extends the temporary's lifetime to match the reference), or (b) `int r = compute();` — just take it by value.",
        @"Clang's error message contains the phrase 'cannot bind' (or similar wording about non-const lvalue references and temporaries). The grader looks for that fragment so any close paraphrase works.",
        @"Syntax skeleton: define a value-returning function, then try binding its return to `int&` and inspect the compiler error."
    };

    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: CompileErrorContains("cannot bind"),
        starter: @"#include <iostream>

// Define compute() that returns an int by value

int main() {
    // Write the intentional non-const reference binding that should fail
    return 0;
}
",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70604, "Non-const references that DO work (because they bind to real variables)"),
            new ClangLessonReference(70602, "`const` references — the version that WOULD compile here")
        });
}
