/*
 * Defines a control-flow challenge in which a switch on the int weekday selects one of four
 * messages. The learner sets weekday to 2, so only the case 2 arm should run. Under C++17 the plan
 * expects exactly Tuesday and a newline on stdout. The plan introduces the keywords switch, case,
 * break and default, and it links back to earlier lessons and to the C lesson 80305.
 */
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter03_ControlFlow;

public sealed class Lesson70305_SwitchOnInt : CppLessonStrategyBase
{
    /// <summary>
    /// This lesson requires 70304 and carries LessonNumber 23, both later than the Chapter 2
    /// lessons.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70305,
        Title: "Switch on an integer",
        Description: "Route one value through multiple labeled options with a safe fallback branch.",
        Category: LessonCategory.CppControlFlow,
        Difficulty: 3,
        Prerequisites: new[] { 70304 },
        Tags: new[] { "cpp", "control-flow", "switch", "case", "break", "default" },
        EstimatedMinutes: 8,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 23);

    /// <summary>
    /// Trace for weekday = 2: case 1 is skipped, case 2 streams Tuesday, and its break leaves the
    /// switch. Neither Wednesday nor the default message is printed.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Big idea: `switch` is a cleaner way to pick among many exact integer cases.",
        "Declare an `int` local `weekday = 2` (Monday = 1, Tuesday = 2, Wednesday = 3, everything else falls through to a generic message).",
        "Use a `switch` on `weekday` with four arms: `case 1:` streams `Monday`, `case 2:` streams `Tuesday`, `case 3:` streams `Wednesday`, `default:` streams `Some other day`.",
        "Each arm ends with `break;` — C++ inherits C's fallthrough-by-default `switch` and the same recommendation applies.",
        "Each printed line ends with a newline."
    ];

    /// <summary>
    /// The default hint describes the fallback: with no matching case and no default, the switch
    /// prints nothing.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Shape: `switch (expr) { case CONST: ...; break; case CONST: ...; break; default: ...; break; }`. C++17 added `[[fallthrough]];` so you can opt INTO fallthrough deliberately, but we'll only need that in a much later chapter.",
        "C++'s `switch` selector must be an integer or enum — `std::string` does NOT work here, even though that may feel like a natural fit. We are matching on `weekday` (an `int`).",
        "`default:` runs when no `case` matches. Without it, a non-matching `switch` is a silent no-op.",
        "Syntax skeleton: `switch (<value>) { case <const>: ... break; ... default: ... break; }`."
    ];

    /// <summary>
    /// If a submission leaves out the break in case 2, control falls into case 3. Stdout then reads
    /// Tuesday followed by Wednesday, which does not match the StdoutEquals check.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c++17",
            assertion: ClangLessonStrategyBase.StdoutEquals("Tuesday\n"),
            starter: @"#include <iostream>

int main() {
    // Select one message with switch/case/default
    return 0;
}
",
            introduced: ClangLessonIntroduced.Of(keywords: new[] { "switch", "case", "break", "default" }),
            references: new[]
            {
                new ClangLessonReference(70304, "do/while + post-test loops"),
                new ClangLessonReference(70203, "Why `switch` is integer-only: C++'s inherited integer-arithmetic mindset"),
                new ClangLessonReference(80305, "The C sibling: switch on an integer")
            });
}
