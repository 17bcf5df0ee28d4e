using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter08_Inheritance;

/// <summary>Lesson 70802 (Chapter 5.2, exercise 70.10 -- C++: virtual functions).</summary>
/// <remarks>
/// Position 50 in chapter 8: third lesson — the runtime-polymorphism change
/// adds just one keyword— `virtual`—to flip the output.
/// The diff between `70801` and `70802` is exactly one word.
///
/// CONCEPT. A *virtual function* is one that picks the implementation at
/// runtime based on the actual object type, not the static type at the
/// call site. Adding the `virtual` keyword is the single change:
///
///     class Animal {
///     public:
///         virtual void greet() {        // <-- virtual!
///             std::cout << "hello\n";
///         }
///     };
///
///     class Dog : public Animal {
///     public:
///         // automatically virtual; writing `override` is not required here, but see 70803.
///         void greet() { std::cout << "woof\n"; }
///     };
///
///     Dog d;
///     Animal& a = d;
///     d.greet();               // "woof"  (Dog's greet; same as 70801)
///     a.greet();               // "woof"  (VIRTUAL: dispatches on Dog's actual object) <-- THIS changes
///
/// The same `Animal& a = d; a.greet();` call now runs Dog's `greet`,
/// because `a` refers to a Dog and the virtual table lookup chooses
/// the most-derived override. This is RUNTIME POLYMORPHISM.
///
/// LESSON. Lesson 70803 adds `override` and `final` for compile-time
/// protection against typos.
///
///   1. Same Animal/Dog scaffold as 70801, but add `virtual` to Animal::greet.
///   2. You can leave the `virtual` off Dog's `greet` — virtuality is
///      inherited automatically.
///   3. Same test: `Dog d; Animal& a = d; d.greet(); a.greet();`.
///
/// C SIBLING. Function pointers in a struct (the C equivalent of an
/// object's virtual table, by hand).
///
/// GRADING STANDARD. The plan compiles with `-std=c++17`.
/// Hint teaches that virtual on the base declaration is the only edit
/// needed in this code shape.
/// </remarks>
public sealed class Lesson70802_Virtual : CppLessonStrategyBase
{
    /// <summary>Lesson 70802 mirrors 70801 on the C++17 standard; no custom Preprocess step.</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70802,
        Title: "virtual: dynamic dispatch",
        Description: "Turn on runtime polymorphism with one keyword: `virtual`.",
        Category: LessonCategory.CppInheritance,
        Difficulty: 3,
        Prerequisites: new[] { 70801 },
        Tags: new[] { "cpp", "inheritance", "virtual", "polymorphism" },
        EstimatedMinutes: 6,
        Antipatterns: System.Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 50,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Five steps: teach that <c>virtual</c> is a real new keyword, extend the 70801 Animal/Dog skeleton,
    /// force the dynamic-dispatch rerun, and quote the expected two-line woof output so users can self-check.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        // Point to exactly one new word: keeps cognitive load on dispatch behavior, not Dog/Animal redesign.
        "Big idea: `virtual` makes calls go to the real object type at runtime.",
        // Tells learners precisely where the keyword goes (Animal) and that Dog's signature stays unchanged this lesson.
        "Take the lesson 70801 shape and add the `virtual` keyword to `Animal::greet`. Leave `Dog::greet` as-is for now (we'll add `override` in 70803).",
        // Protects against accidental reordering: references must point to Dog *before* the first dynamic call.
        "Inside `main`, again construct a `Dog d;` and bind `Animal& a = d;`. Call `d.greet();` then `a.greet();`.",
        // Re-state the fixture explicitly here so the hint can stay vague while the body becomes a pure spec.
        "Expected output:\n```\nwoof\nwoof\n```",
        // Closing paragraph converts symptom into resolution vocabulary (dynamic vs static dispatch), matching the category intent.
        "This is *dynamic dispatch*: with `virtual` in play, the compiler looks at the ACTUAL object type at runtime to pick the method, not the static type at the call site. `a` is now a polymorphic handle on the Dog.",
    };

    /// <summary>The one-word delta from 70801 plus a syntax skeleton.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        // Explicit delta from 70801: only one token changes; any other body drift would make the exercise hard to diff.
        "The only change vs 70801 is the word `virtual` in front of `Animal::greet`. That single keyword flips the dispatch model.",
        // Name the steps in the order the learner performs them.
        "Syntax skeleton: mark base method `virtual`, keep derived method same shape, then call through base reference.",
    };

    /// <summary>
    /// One-step plan: woof/woof stdout; dependency points at 70801 so students finish the contrast
    /// before adding <c>override</c> in 70803.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("woof\nwoof\n"),
        starter: "#include <iostream>\n\nint main() {\n    // Add virtual to base method and compare dispatch\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(keywords: new[] { "virtual" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70801, "The non-virtual contrast")
        });
}
