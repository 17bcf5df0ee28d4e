using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter08_Inheritance;

/// <summary>Lesson 70800 (Chapter 5.2, exercise 70.8 -- C++: derived classes).</summary>
/// <remarks>
/// Position 48 in the C++ numbering, first lesson of chapter 8 (Inheritance).
///
/// CONCEPT. A *derived class* is a class that *inherits* members from a
/// *base class*. The basic syntax:
///
///     class Animal {                  // base class
///     public:
///         void greet() {
///             std::cout << "hello\n";
///         }
///     };
///
///     class Dog : public Animal {     // Dog derives from Animal
///     };
///
/// After that declaration, a `Dog` object has access to `Animal`'s `greet`
/// member. You can call `dog.greet()` even though `Dog` never defines
/// `greet` itself. This is *code reuse* — define `greet` once in the base
/// class and every derived class gets it for free.
///
/// CONCEPT. The `public` before `Animal` (in `: public Animal`) makes the
/// inheritance *public*: the base's public members stay public in `Dog`.
///
///   1. Define the base class `Animal` with a public `greet()` that
///      prints `hello\n`.
///   2. Define the derived class `Dog` with the same `: public Animal` form.
///   3. In `main`, create a `Dog` named `d` and call `.greet();`.
///
/// C SIBLING. In C the function is free, not a member, and the derived
/// type would be written as a struct containing a base subobject followed
/// by derived fields (struct composition).
///
/// GRADING STANDARD. The plan compiles with `-std=c++17`.
/// Hint mentions the exact `class Dog : public Animal { };` skeleton.
/// </remarks>
public sealed class Lesson70800_DerivedClass : CppLessonStrategyBase
{
    /// <summary>Lesson 70800 metadata; compile default is C++17.</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70800,
        Title: "A derived class",
        Description: "Build a class that reuses behavior from another class instead of starting from scratch.",
        Category: LessonCategory.CppInheritance,
        Difficulty: 2,
        Prerequisites: new[] { 70705 },
        Tags: new[] { "cpp", "inheritance", "class" },
        EstimatedMinutes: 6,
        Antipatterns: System.Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 48,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Five instructional beats: C++ inheritance describes reuse, we define a base/derived pair,
    /// invoke an inherited member, and the inherited greet maps to stdout <c>hello</c>.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        // State the inheritance concept before syntax so learners connect `: public Base` to "reuse behavior".
        "Big idea: inheritance lets a derived class reuse accessible members from a base class.",
        // Re-anchor class skeleton from Chapter 7: salient for users copying prior solution shape.
        "Define a base class `Animal` with one public member function: `void greet() { std::cout << \"hello\\n\"; }`.",
        // Show concrete `: public` syntax early so the instructor hint later can stay terse.
        "Define a class `Dog` that inherits publicly from `Animal`: `class Dog : public Animal { };`.",
        // Drive the object/method usage; without this, students can satisfy syntax but miss the inherited call.
        "Inside `main`, construct a `Dog` named `d` and call `d.greet();`.",
        // Final acceptance criterion: exact expected text ensures the harness and instructions agree.
        "Expected output: `hello` followed by a newline. The `Dog` doesn't define its own `greet()`; it inherits the one from `Animal`.",
    };

    /// <summary>Hint ladder with a base/derived skeleton and the shared trailing-semicolon rule.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        // Level 1: Most important structural reminder is the base class body.
        "Skeleton of the two classes:\n```\nclass Animal {\npublic:\n    void greet() { std::cout << \"hello\\n\"; }\n};\n\nclass Dog : public Animal {\n};\n```",
        // Level 2: Repeat the Chapter 7 trailing-semicolon habit so the parser doesn't reject declarations early.
        "Both classes need a trailing `;` after the closing `}` of their definitions (the Chapter 7 reminder).",
        // Level 3: Structural recap to instantiate the concept template.
        "Syntax skeleton: define base class, define `class Derived : public Base`, then call an inherited method."
    };

    /// <summary>
    /// Single-compile plan: stdout must be <c>hello</c>; no extra headers beyond <c>&lt;iostream&gt;</c>.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("hello\n"),
        starter: "#include <iostream>\n\nint main() {\n    // Define Animal/Dog and call inherited greet()\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(keywords: new[] { "class", "public" }, operators: new[] { ":" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70700, "Defining a class"),
            new ClangLessonReference(70701, "Member functions")
        });
}
