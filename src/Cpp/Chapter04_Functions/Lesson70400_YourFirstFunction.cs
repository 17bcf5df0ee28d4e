/*
 * Defines a C++ lesson in which the learner writes a parameterless `void` function named `greet`
 * and calls it from `main`. `Metadata` places the lesson in the curriculum. The two text builders
 * return fixed instruction and hint lines. `BuildClangPlan` pairs a C++17 starter program with the
 * exact text the finished program must print. None of the builders vary their output between
 * calls.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter04_Functions;

public sealed class Lesson70400_YourFirstFunction : CppLessonStrategyBase
{
    /// <summary>
    /// Prerequisites holds 70305, the same id as the first entry in the plan's references list.
    /// Keep the two in step so the required lesson and the linked lesson stay the same.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70400,
        Title: "Your first function",
        Description: "Break your code into reusable pieces by creating your first named function.",
        Category: LessonCategory.CppFunctions,
        Difficulty: 2,
        Prerequisites: new[] { 70305 },
        Tags: new[] { "cpp", "functions", "void" },
        EstimatedMinutes: 6,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 24,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// The greeting text and its trailing newline named here must match the assertion string in
    /// `BuildClangPlan` character for character.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        @"Big idea: a function lets you name a repeated action so `main` can call it when needed.",
        @"Above `main`, define a function called `greet` that takes no parameters and returns nothing. Its body must stream the line `Hello, function!` followed by a newline.",
        @"Inside `main`, call `greet();`.",
        @"`main` itself still returns `0` at the end — leave the scaffold's `return 0;` in place."
    };

    /// <summary>
    /// These are verbatim strings. A doubled quote shows as one quote character, and `\n` stays as
    /// the two visible characters backslash and n, which is how the hint displays the escape to the
    /// learner.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        @"A C++ function definition has the same shape as a C one: `return-type name(parameter-list) { body }`. For a function that doesn't return anything, the return-type is `void`.",
        @"C++ tolerates an empty parameter list as `()` (preferred) OR as `(void)` (also valid, inherited from C). The modern C++ idiom is `()`. We use `greet()` here.",
        @"Syntax skeleton: `void greet() { std::cout << ""<message>\n""; }` and later `greet();` in `main`."
    };

    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: StdoutEquals("Hello, function!\n"),
        starter: @"#include <iostream>

// Define a function that prints one greeting

int main() {
    // Call your function from main
    return 0;
}
",
        introduced: ClangLessonIntroduced.Empty,
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70305, "Switch and the rest of structured control flow"),
            new ClangLessonReference(80400, "The C sibling: your first function")
        });
}
