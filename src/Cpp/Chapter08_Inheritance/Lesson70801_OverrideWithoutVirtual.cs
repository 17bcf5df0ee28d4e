using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter08_Inheritance;

/// <summary>Lesson 70801 (Chapter 5.2, exercise 70.9 -- C++: overriding functions).</summary>
/// <remarks>
/// Position 49 in chapter 8: second lesson. This is the LAST *non-virtual*
/// dispatch lesson. Lesson 70802 introduces `virtual` and changes the
/// output for the same code shape.
///
/// CONCEPT. *Overriding* is when a derived class declares a member function
/// with the same name as a base class member function:
///
///     class Animal {
///     public:
///         void greet() { std::cout << "hello\n"; }
///     };
///
///     class Dog : public Animal {
///     public:
///         void greet() { std::cout << "woof\n"; }   // hides Animal::greet
///     };
///
///     Dog d;
///     Animal& a = d;          // Animal reference bound to a Dog
///     d.greet();              // calls Dog::greet -> "woof"
///     a.greet();              // WITHOUT virtual, calls Animal::greet -> "hello" <-- OOPS
///
/// With NO `virtual` the call goes to whichever type the LHS declares:
/// `d.greet()` calls Dog's; `a.greet()` calls Animal's, because `a` is
/// typed `Animal&` and the compiler doesn't see the Dog at the call site.
///
/// LESSON. Lesson 70802 adds `virtual` so the second call becomes "woof".
///
/// CONCEPT. `Animal& a = d;` is a REFERENCE. Without `virtual`, the
/// reference is just a name; the underlying object is still a Dog but
/// dispatch is on the type at the call site, not the object's real type.
///
///   1. `Animal` has a public `greet()` printing "hello".
///   2. `Dog` has a public `greet()` printing "woof" (same name as Animal's,
///      but without `virtual` this is name hiding, not a dynamic dispatch).
///   3. In `main`, create `Dog d;` and bind `Animal& a = d;`.
///   4. Call `d.greet()` first, then `a.greet()`.
///
/// C SIBLING. C has NO function overriding — Dog-greet and Animal-greet
/// would collide as duplicate names. You'd write `animal_greet` and
/// `dog_greet`, plus a `void (*greet)(...)` function pointer in the
/// struct if you wanted one-per-object-type dispatch without `virtual` in
/// the language.
///
/// GRADING STANDARD. The plan compiles with `-std=c++17`. The instructions
/// name the non-virtual dispatch consequence so the lesson's "what happens next"
/// (lesson 70802) is foreshadowed.
/// </remarks>
public sealed class Lesson70801_OverrideWithoutVirtual : CppLessonStrategyBase
{
    /// <summary>Lesson 70801 fixture is static; Preprocess disabled and stdout pinned to woof\\nhello\\n.</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70801,
        Title: "Hiding a base method (no virtual yet)",
        Description: "Compare static dispatch behavior before `virtual` is introduced.",
        Category: LessonCategory.CppInheritance,
        Difficulty: 3,
        Prerequisites: new[] { 70800 },
        Tags: new[] { "cpp", "inheritance", "static-dispatch" },
        EstimatedMinutes: 8,
        Antipatterns: System.Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 49,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Six bullets: define same-named members, name the static-dispatch output intentionally "wrong," then
    /// call direct vs. through base reference to illustrate static binding before the next lesson adds virtual.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        // Tee up the vocabulary: without virtual, the reference type decides which method runs.
        "Big idea: without `virtual`, method calls are chosen by the reference type at compile time.",
        // Reuse the shape from the previous lesson and add the same-named method to the derived class.
        "Reuse the `Animal` / `Dog` shape from 70800, but add a `greet()` method to `Dog` too: `void greet() { std::cout << \"woof\\n\"; }`.",
        // Build the object and the base-typed reference before any call is made.
        "Inside `main`, construct a `Dog d;`. Then make an `Animal& a = d;` — a reference to the same object, but typed as the base.",
        // Demonstrate both calls side by side in the required order so lines pair with stdout.
        "Call `d.greet();` then `a.greet();`. The first goes through the Dog type and picks Dog's `greet`. The second goes through the Animal type and (without `virtual`) picks Animal's `greet` — even though `a` is bound to a Dog.",
        // Spell the full expected output to make mental checking deterministic for manual inspection.
        "Expected output:\n```\nwoof\nhello\n```",
        // Conceptual wrap-up: name the shortcoming (static dispatch) and promise the next lesson fixes it.
        "This is *static dispatch*: the compiler picks the method based on the static type at the call site, not the actual object's type. We'll fix this with `virtual` in the next lesson.",
    };

    /// <summary>Three beats: exact same method shape, bind a base reference, and trace `d` before `a` output.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        // Grammar recap so students don't accidentally make greet() protected or add parameters when copying 70800.
        "Both `greet()` methods are public, return `void`, and take no parameters. They differ only in the body.",
        // Semantics: the base reference does not create a new object—this matters when reasoning about dynamic dispatch later.
        "An `Animal&` bound to a `Dog` doesn't change the Dog; it just gives you a base-typed handle on the same object.",
        // Short algorithm recap with the exact two-line invocation shape learners will type.
        "Syntax skeleton: create `Dog d; Animal& a = d;` then call `d.greet();` and `a.greet();` in that order.",
    };

    /// <summary>
    /// One-step plan: stdout matches woof/hello; references 70800 and 70601.
    /// Introduces no new symbols—this lesson only recombines what earlier lessons taught.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("woof\nhello\n"),
        starter: "#include <iostream>\n\nint main() {\n    // Show non-virtual dispatch through Dog and Animal references\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70800, "Defining a derived class"),
            new ClangLessonReference(70601, "References")
        });
}
