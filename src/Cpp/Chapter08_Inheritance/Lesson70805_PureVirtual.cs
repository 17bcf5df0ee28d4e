using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter08_Inheritance;

/// <summary>Lesson 70805 (Chapter 5.2, exercise 70.13 -- abstract base classes: pure virtual functions).</summary>
/// <remarks>
/// Position 53, closes chapter 8. `=0` pure-virtual makes
/// a class an *abstract base*: you can't instantiate it, but you can
/// declare references / smart pointers to it and dispatch through them.
///
/// Restricted scope: this lesson does NOT cover the more advanced
/// pure-virtual topics (multiple inheritance of pure-virtuals, virtual inheritance, abstract base
/// classes as policy classes). The lesson stays focused on the base-ref
/// bootstrap so the learner understands *what* a
/// pure virtual buys them before being asked to reason about vtables.
///
/// CONCEPT. An *abstract base class* declares the contract (what a
/// caller can call) without defining the behaviour (how it's done). The
/// derived classes each provide their own behaviour by overriding:
///
///     class Shape {                                  // abstract — pure virtual
///     public:
///         virtual int area() const = 0;              // = 0 means "pure virtual"
///         virtual ~Shape() = default;
///     };
///
///     class Square : public Shape {                  // concrete — provides area()
///     public:
///         int side_;
///         Square(int s) : side_(s) {}                // member initializer list
///         int area() const override { return side_ * side_; }
///     };
///
///     Square sq(5);                                  // OK (constructible)
///     const Shape& s = sq;                           // bind abstract reference
///     std::cout << s.area() << "\n";                 // Square::area -> 25
///
/// You can NOT do `Shape s;` — the compiler refuses: "object of abstract
/// class type is not allowed". The value of pure-virtual is that derived
/// classes are forced to do the work themselves; the abstract base
/// dictates the contract `int area() const` (signature included).
///
/// CONCEPT: `= default` for the destructor. C++11's `= default` asks the
/// compiler to generate the destructor body. For a base class we usually
/// want `virtual ~Shape() = default;` so the derived dtor chains
/// correctly (lesson 70804).
///
///   1. Define `class Shape { public: virtual int area() const = 0; virtual ~Shape() = default; };`.
///   2. Define `class Square : public Shape { public: int side_; Square(int s) : side_(s) {} int area() const override { return side_ * side_; } };`.
///   3. In main: `Square sq(5); const Shape& s = sq; std::cout << s.area() << "\n";`.
///
/// C SIBLING. No equivalent — there's no abstract class concept in C99.
///
/// GRADING STANDARD. The plan compiles with `-std=c++17`. The instructions MENTION the
/// exact pattern so the hints can be terse.
/// </remarks>
public sealed class Lesson70805_PureVirtual : CppLessonStrategyBase
{
    /// <summary>Lesson 70805 oracle is scalar-only; Clang uses default C++17. Matches 70801-70804 used for this chapter.</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70805,
        Title: "Pure virtual: an abstract base class",
        Description: "Create an interface-like base class that requires derived classes to provide behavior.",
        Category: LessonCategory.CppInheritance,
        Difficulty: 3,
        Prerequisites: new[] { 70804 },
        Tags: new[] { "cpp", "inheritance", "abstract", "pure-virtual" },
        EstimatedMinutes: 7,
        Antipatterns: System.Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 53,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Five steps: abstract-definition phrase, `= 0` grammar, minimal Square derived class, bind a base
    /// <c>const Shape&amp;</c> and print through it, then name why the runtime result is 25.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        // Define "abstract" with the instructions themselves so novices only need Chapter 8 glossary + syntax.
        "Big idea: pure virtual methods describe required behavior without giving a default implementation.",
        // Word-by-word pattern for the base; `const` on `area` must match the derived override's signature.
        "Define `class Shape { public: virtual int area() const = 0; virtual ~Shape() = default; };`. The `= 0` makes `area()` *pure virtual* — `Shape` is now abstract and cannot be instantiated directly.",
        // Concrete override drives 70802-style runtime dispatch: same keyword habits, now through a reference to the base type.
        "Define `class Square : public Shape { public: int side_; Square(int s) : side_(s) {} int area() const override { return side_ * side_; } };`.",
        // Deliberate line-by-line setup: `const Shape&` is the handle that shows dynamic dispatch here.
        "Inside `main`, construct `Square sq(5);`. Take a reference: `const Shape& s = sq;`. Print the area through the abstract handle: `std::cout << s.area() << \"\\n\";`.",
        // Fixture spells out a stand-alone integer.
        "Expected output: `25` followed by a newline. You called `area` through a `Shape&` and got the derived implementation — that's polymorphism in action through an interface-shaped base.",
    };

    /// <summary>Three hints: `= 0` grammar, the virtual default destructor, and the call shape with a base reference.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        // Hint-level surface: `virtual` plus `0`. This redundancy with the full sentence is intentional.
        "Pure-virtual syntax: write `= 0` AFTER the function declaration but inside the class body: `virtual int area() const = 0;`. There's no function body — derived classes provide the implementation.",
        // Separate from the pure-virtual keyword; explains what `= default` does on the destructor.
        "`virtual ~Shape() = default;` asks the compiler to generate a default (but still virtual) destructor for `Shape`. Always include a virtual destructor in any class meant to be a base.",
        // Tight endpoint recap, useful for copy-paste scaffolding during timed sessions.
        "Syntax skeleton: abstract base with pure virtual `area`, concrete derived class implementing `area`, then call through a `const Shape&`.",
    };

    /// <summary>
    /// Two references: 70802 (virtual) and 70804 (virtual dtor).
    /// Stdout is the oracle: <c>25\n</c> only; the abstract base itself never prints.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("25\n"),
        starter: "#include <iostream>\n\nint main() {\n    // Define abstract Shape, implement Square, then call through base ref\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(keywords: new[] { "const", "default" }, operators: new[] { "= 0" }),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70802, "virtual"),
            new ClangLessonReference(70804, "virtual destructor")
        });
}
