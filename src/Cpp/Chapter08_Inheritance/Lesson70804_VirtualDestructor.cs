using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter08_Inheritance;

/// <summary>Lesson 70804 (Chapter 5.2, exercise 70.12 -- using base classes: deallocation and virtual destructors).</summary>
/// <remarks>
/// Position 52 in chapter 8: virtual destructors. Why `virtual` matters on
/// the destructor of a class designed to be a base.
///
/// CONCEPT. An object in C++ has a lifecycle: constructor -> use -> destructor.
///
///     class Resource {
///     public:
///         Resource()           { std::cout << "acquired\n"; }
///         virtual ~Resource()  { std::cout << "released\n"; }   // <-- virtual
///     };
///
///     class FileResource : public Resource {
///     public:
///         FileResource()               { std::cout << "file open\n"; }
///         ~FileResource() override     { std::cout << "file closed\n"; }
///     };
///
///     FileResource fr;    // stack-allocated (no `new`)
///
/// When `fr` goes out of scope (end of `main`), C++ automatically runs
/// the destructors in REVERSE order of construction:
///
///     FileResource destructor: ~FileResource() -> "file closed"
///     Resource destructor:      ~Resource()      -> "released"
///
/// The constructors ran in base-first order "acquired" then "file open" —
/// destruction is the mirror image (constructors CAN'T be virtual).
///
/// Why `virtual ~Resource()` matters: if you delete an object via a base
/// pointer (`Resource* r = new FileResource; delete r;`), only the BASE
/// destructor would run — skipping the derived cleanup. Making the base
/// destructor `virtual` makes the call go through the actual derived
/// type's destructor first, which then chains into the base destructor. The output is
/// identical in this lesson's case because we use stack allocation.
///
///   1. `Resource` with a `virtual ~Resource()` that prints "released" (its
///      constructor prints "acquired").
///   2. `FileResource : public Resource` whose constructor prints "file open"
///      and whose `~FileResource()` prints "file closed".
///   3. Create `FileResource fr;` in main — no `new`, no pointer.
///   4. The fixture asserts the order: acquired -> file open -> file closed -> released.
///
/// C SIBLING. No equivalent in C — there are no destructors, no inheritance.
/// You'd manually call the derived cleanup and then the base cleanup.
///
/// GRADING STANDARD. The plan compiles with `-std=c++17`. Instructions show the exact
/// `virtual ~Base()` and `~Derived() override` syntax.
/// </remarks>
public sealed class Lesson70804_VirtualDestructor : CppLessonStrategyBase
{
    /// <summary>Lesson 70804 metadata; compile default is C++17 and no custom Preprocess step.</summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 70804,
        Title: "Virtual destructor",
        Description: "Understand why base classes meant for inheritance need a virtual destructor.",
        Category: LessonCategory.CppInheritance,
        Difficulty: 3,
        Prerequisites: new[] { 70803 },
        Tags: new[] { "cpp", "inheritance", "destructor", "virtual" },
        EstimatedMinutes: 7,
        Antipatterns: System.Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 52,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <summary>
    /// Six beats: order of construct/destruct, exact destructor grammar, why no <c>new</c>,
    /// expected stdout, and why virtual matters in a base.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        // Big picture: base designers must plan for the most-derived part being destroyed first.
        "Big idea: destruction happens in reverse order, and virtual destructors protect correct cleanup in hierarchies.",
        // Line-by-line shape: printability doubles as a proof for instructors auditing the fixture's literal stdout.
        "Define `class Resource { public: Resource() { std::cout << \"acquired\\n\"; } virtual ~Resource() { std::cout << \"released\\n\"; } };`.",
        // Distinguish ctor vs dtor in the same class: ctor has no `virtual`, dtor does.
        "Define `class FileResource : public Resource { public: FileResource() { std::cout << \"file open\\n\"; } ~FileResource() override { std::cout << \"file closed\\n\"; } };`.",
        // One stack object whose lifetime spans `main`.
        "Inside `main`, create a local `FileResource fr;` (no `new`, no heap). When `main` returns the destructors fire automatically in reverse construction order.",
        // Exact fixture the graders replay, so blank-line drift is easy to catch.
        "Expected output:\n```\nacquired\nfile open\nfile closed\nreleased\n```",
        // Reinforce "why hierarchy" so the virtual keyword reads as a direct consequence, not cargo-cult.
        "The `virtual` on the base destructor matters when you delete a derived object through a base pointer — without it, only the base destructor would run and any derived cleanup would be skipped. Even in the stack-local case here, marking the base destructor `virtual` is the standard pattern for any class designed to be a base.",
    };

    /// <summary>Syntax and ordering help that keeps the instruction model as the source of truth.</summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        // Ordering beat: explains why the output reads construction first, then destruction in reverse.
        "Destruction order: when an object is destroyed, derived first, then base. Construction is the opposite: base first, then derived. That's why the output goes acquired -> file open (construction) -> file closed -> released (destruction).",
        // The `override` nudge stands alone; the base dtor already carries `virtual`.
        "The `override` keyword works for destructors too — `~FileResource() override` is the safe form.",
        // Pattern recap so the hint can be read as a generic class hierarchy shape.
        "Syntax skeleton: base class with virtual destructor, derived class with `~Derived() override`, then create a local derived object.",
    };

    /// <summary>
    /// One-step plan: stdout <c>acquired\\nfile open\\nfile closed\\nreleased</c>, references to 70704 and 70802.
    /// The 70704 link is where destructors and RAII were first introduced.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("acquired\nfile open\nfile closed\nreleased\n"),
        starter: "#include <iostream>\n\nint main() {\n    // Define Resource hierarchy and observe ctor/dtor order\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(),
        allowedStandards: null,
        references: new[]
        {
            new ClangLessonReference(70704, "Destructor + RAII"),
            new ClangLessonReference(70802, "virtual")
        });
}
