using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter08_Inheritance;

/// <summary>Lesson 70803 (Chapter 5.2, exercise 70.11 -- C++: the `override` keyword).</summary>
/// <remarks>
/// Position 51 in chapter 8: fourth lesson, the *safety* lesson. The output
/// stays `woof\nwoof\n` from 70802 — `override` doesn't change behaviour —
/// but it catches typos / signature drift in derived classes at compile time.
///
/// CONCEPT. Without `override`, this compiles:
///
///     class Dog : public Animal {
///     public:
///         void greetn() { /* typo: should be greet() */ }
///     };
///
/// And it silently does the WRONG thing — `virtual void greet()` from the
/// base is never overridden (it has a different name), and the derived
/// `greetn()` is just a normal member function nobody calls through the
/// base reference.
///
/// `override` is much stricter:
///
///     class Dog : public Animal {
///     public:
///         void greet() override { std::cout << "woof\n"; }   // OK
///         void greet() override final { std::cout << "woof\n"; }  // OK +forbids further override
///     };
///
/// If `Animal` doesn't have a matching `virtual` `greet()` with the same
/// signature, the compiler refuses to compile. This catches every
/// signature mismatch (parameter type change, constness mismatch,
/// typo'd name) that the language previously silently accepted.
///
/// `final` after `override` means "this is `override` AND no class
/// derived from this one may override this method further." Use only
/// when there genuinely is no further specialization intended.
///
///   1. Same Animal/Dog scaffold as 70802, but `greet()` in Dog now has
///      the `override` keyword.
///   2. Add `final` after `override`.
///   3. The output stays `woof\nwoof\n`.
///
/// C SIBLING. C has no equivalent — function-pointer typos silently
/// dispatch to the wrong struct member.
///
/// GRADING STANDARD. The plan compiles with `-std=c++17`.
/// Hint leads with `override` directly after the signature — the explicit
/// placement order users always forget on first try.
/// </remarks>
public sealed class Lesson70803_OverrideKeyword : CppLessonStrategyBase
{
    /// <summary>Lesson 70803 shows identical stdout to 70802 by design; the grading edge is structural, not a new output.</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70803,
        Title: "override and final",
        Description: "Make polymorphic code safer with compile-time checks using `override` and `final`.",
        Category: LessonCategory.CppInheritance,
        Difficulty: 2,
        Prerequisites: new[] { 70802 },
        Tags: new[] { "cpp", "inheritance", "override", "final" },
        EstimatedMinutes: 5,
        Antipatterns: System.Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 51,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Five bullets: steer from "syntax passes" to "wrong behavior" to
    /// "the fix," then explain why `override` is compile-time insurance. The `final` instruction is tied
    /// to the optional behavior description (no extra override), not a required extra origin.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        // Prime the cost of a wrong rename: silent wrong behavior is what students risk when they skip `override`.
        "Big idea: `override` and `final` do not change output, but they prevent subtle inheritance bugs.",
        // Exact keyword placement: `override` attaches after the parameter list, not before the declaration line.
        "Reuse the 70802 shape. Add the `override` keyword after the parameter list of `Dog::greet`: `void greet() override { std::cout << \"woof\\n\"; }`.",
        // Connect the syntax to compilation semantics, not only a style nitpick the student can ignore quietly.
        "`override` is a *contract check*: it tells the compiler 'this is supposed to override a virtual method on a base'. If you typo the method name (`gret` instead of `greet`), or if the parameter list doesn't match, the compiler refuses to compile — much better than a silent runtime bug.",
        // Name the second feature without demanding a new subclass.
        "Also add `final` after `override` to forbid any further class deriving from `Dog` and overriding `greet`: `void greet() override final { ... }`.",
        // Explicitly re-stating the unchanged output prevents the puzzle from reading as a new metaphor.
        "Output stays the same as 70802 (`woof\\nwoof\\n`). The keywords don't change behaviour — they just lock down what's allowed at compile time.",
    };

    /// <summary>Philosophy beat + exact placement + the "`final` is optional but the grader doesn't force it" guardrail.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        // Clarifies `override` is not reserved globally, so students don't assume a naming conflict.
        "`override` is a *contextual keyword* — it only has its special meaning AFTER a function's parameter list. You can still name a variable `override` if you want (don't).",
        // Debugging heuristic: show what the safety net looks like when it fires.
        "If you typo `greet` to `gret` in `Dog`, the `override` keyword fires a compile error: 'method does not override a virtual function in the base'. That's exactly the safety net you want.",
        // Order cue echo: matches what the instructions showed so students self-repair inline.
        "Syntax skeleton: derived method signature ends with `override final` before `{ ... }`.",
    };

    /// <summary>
    /// One-step plan: 70802's woof/woof output with the new keywords introduced;
    /// dependency is 70802 so <c>virtual</c> is already known before the safety-check step.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("woof\nwoof\n"),
        starter: "#include <iostream>\n\nint main() {\n    // Add override/final while keeping behavior unchanged\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(keywords: new[] { "override", "final" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70802, "virtual dispatch")
        });
}
