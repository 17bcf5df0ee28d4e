namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter07_Classes;

using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// 70704 — Destructors and RAII lifetime hooks.
/// Reference: <c>cpp/7-classes/4-destructor-raii.md</c>.
///
/// The destructor is the other half of the constructor: it runs when an
/// instance is destroyed. For an automatic (stack) instance the compiler
/// generates the destructor call at the closing `}` of the enclosing
/// scope. For a global instance the call happens at program exit. For a
/// `new`-allocated instance the call happens at `delete` (Tier 10).
/// Either way, your destructor body runs before unwinding continues.
///
/// The pairing of constructor-acquires + destructor-releases is what
/// C++ pros refer to as RAII (Resource Acquisition Is Initialization).
/// It's the foundation of memory-safe C++ — vectors, strings,
/// unique_ptr, scoped_ptr, file streams, lock guards. Once you internalise
/// the pattern, almost every "I need this resource to be cleaned up" task
/// becomes 'wrap it in a class whose destructor does the cleanup'.
///
/// In C, you'd achieve the same with explicit `free(p)` calls written at
/// every exit path (and `goto cleanup` to consolidate). C++ makes the
/// guarantee automatic and impossible to forget.
/// </summary>
public sealed class Lesson70704_DestructorRaii : CppLessonStrategyBase
{
    /// <summary>
    /// Requires the encapsulation lesson because the instructions ask for a class with an explicit
    /// public section. Without the public: label, a class constructor would be private and `Greeter
    /// g;` would not compile.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.CppDestructor,
        Title: "Destructors and RAII",
        Description: "See object lifetime in action by pairing setup and cleanup with constructor/destructor.",
        Category: LessonCategory.CppClasses,
        Difficulty: 3,
        Prerequisites: new[] { LessonId.CppClassPrivatePublic },
        Tags: new[] { "cpp", "class", "destructor", "raii", "lifetime" },
        EstimatedMinutes: 8,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 46,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The order of the three lines comes from object lifetime. The constructor prints hello at the
    /// declaration, main prints doing work, and the destructor prints goodbye when g leaves scope
    /// at the end of main. This happens after `return 0;` is evaluated but before the process
    /// exits.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Big idea: constructors run at creation and destructors run automatically at scope end.",
        "Above `main`, define a `class Greeter` with a public constructor and destructor:",
        "  - The constructor `Greeter()` streams `hello` followed by a newline.",
        "  - The destructor `~Greeter()` streams `goodbye` followed by a newline.",
        "Inside `main`, declare a `Greeter g;` (calls the constructor — prints `hello`), then stream `doing work` followed by a newline. When `main` returns, `g` goes out of scope and the destructor runs automatically (prints `goodbye`).",
        "Expected output, in order: `hello`, `doing work`, `goodbye` — each on its own line.",
    };

    /// <summary>
    /// The hint says release happens "no matter how the scope exits". The exercise only shows the
    /// normal return path; nothing here tests exceptions or early exits.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "A destructor is named `~ClassName()` — same as the constructor but with a leading tilde. It takes no parameters, has no return type, and you cannot define more than one. The compiler calls it automatically when the object's lifetime ends.",
        "When does an object's lifetime end? For a local object (one declared inside a function), it ends when the enclosing scope ends — closing `}` of the block. For an object embedded in a struct/class, when the containing object is destroyed. For objects allocated with `new` (Tier 10), when you call `delete`.",
        "This automatic, deterministic destruction is C++'s defining feature. It's called RAII (Resource Acquisition Is Initialization): you acquire a resource — memory, a file handle, a mutex lock — in the constructor, and release it in the destructor. The compiler guarantees the release happens no matter how the scope exits (normal return, exception, early break...). C has no equivalent; you'd manage that with `goto cleanup` patterns or try/finally-like macros.",
        "Syntax skeleton: class with `Greeter()` and `~Greeter()` plus one local instance in `main`.",
    };

    /// <summary>
    /// The expected output is three newline-ended lines in a fixed order. Printing goodbye by hand
    /// before return would add a fourth line once the destructor runs, and the check would fail.
    /// Only the tilde is marked as newly introduced.
    /// </summary>
    protected override ClangLessonPlan? BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("hello\ndoing work\ngoodbye\n"),
        starter:
            "#include <iostream>\n\n" +
            "// Define Greeter with constructor and destructor messages\n\n" +
            "int main() {\n" +
            "    // Instantiate Greeter, do work, then let scope end\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Of(operators: new[] { "~" }),
        references: new[]
        {
            new ClangLessonReference(LessonId.CppClassPrivatePublic, "Class + public/private (the building blocks)"),
            new ClangLessonReference(LessonId.CppConstructor, "Constructors (destructors are their lifetime-ending counterpart)"),
        });
}
