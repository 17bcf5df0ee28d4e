namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter06_References;

using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// 70601 — Pass by reference.
/// Reference: <c>cpp/6-references/2-reference-params.md</c>.
///
/// Lesson 70401 introduced function parameters and made it clear that
/// pass-by-value copies the argument — so any mutation inside the
/// function is on the copy and invisible to the caller (the C-professor
/// note in that lesson are explicit about it).
///
/// Reference parameters flip that default. `void fn(int& target)` says:
/// 'bind `target` as a reference (alias) to whatever the caller passed
/// in.' Inside the body, every read/write of `target` is really a
/// read/write of the caller's variable. Pass `x` by name (no `&` at the
/// call site!) and the function can change `x`.
///
/// In C you'd write `void fn(int* target)` and call `fn(&x)`. The
/// callee dereferences with `*target = ...`, and the caller takes the
/// address with `&x`. C++ collapses both of those into `fn(x)` / `target
/// = ...` — the compiler does the address-of and dereferences for you,
/// which is the whole point of references.
///
/// Step forward: in lesson 70603 we'll meet the most common reference
/// parameter shape in the wild: `const std::vector<int>&` for "function
/// that reads but doesn't need to copy".
/// </summary>
public sealed class Lesson70601_PassByReference : CppLessonStrategyBase
{
    /// <summary>
    /// Prerequisite is the alias lesson; `int&amp;` in a parameter relies on the same &amp; that
    /// lesson introduced.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.CppPassByReference,
        Title: "Pass-by-reference: a function modifies your variable",
        Description: "Pass by reference so a function can update the caller's original variable directly.",
        Category: LessonCategory.CppReferences,
        Difficulty: 2,
        Prerequisites: new[] { LessonId.CppReferences },
        Tags: new[] { "cpp", "references", "functions", "pass-by-reference" },
        EstimatedMinutes: 7,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 37,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// double_in_place turns 21 into 21 × 2 = 42. If the parameter were taken by value, x would
    /// stay 21 and the program would print "x = 21", failing the check.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Big idea: reference parameters let a function modify data in place instead of returning a new value.",
        "Above `main`, define `void double_in_place(int& target)` whose body sets `target = target * 2;`.",
        "Inside `main`, declare `int x = 21;`, call `double_in_place(x);` (no `&` at the call site!), then stream `x = 42` followed by a newline.",
    };

    /// <summary>
    /// Points the learner at Lesson 80602 for the C pointer version. The crossLessonReferences list
    /// uses a different id (CReadArrayAddress) for the C analogue.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "The parameter `int& target` says 'the caller's argument is passed by reference — `target` is an alias for whatever the caller gave us'. Mutations through `target` reach the caller.",
        "From the call site, you just write `double_in_place(x);` — no `&` to take the address, no `*` to dereference. The reference makes the address-handling invisible. Compare with the C version (Lesson 80602) which required both `&` at the call site and `*` inside the function.",
        "Syntax skeleton: define `void <name>(int& value) { value = value * 2; }`, call it, then print updated data.",
    };

    /// <summary>
    /// The expected line "x = 42" depends on the starting value 21 given in the instructions.
    /// Change the two together.
    /// </summary>
    protected override ClangLessonPlan? BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("x = 42\n"),
        starter:
            "#include <iostream>\n\n" +
            "// Define a function that mutates an int by reference\n\n" +
            "int main() {\n" +
            "    // Create a value, pass it in, then print the changed result\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Empty, // pure reuse of `&` from 70600 — no new lexemes, just a new position
        references: new[]
        {
            new ClangLessonReference(LessonId.CppReferences, "References as aliases (the building block)"),
            new ClangLessonReference(LessonId.CppFunctions, "Function parameters — pass-by-VALUE recap"),
            new ClangLessonReference(LessonId.CReadArrayAddress, "The C analogue: pass-by-pointer (more ceremony at both ends)"),
        });
}
