namespace SyleZa.Business.Domain.Lessons.Curriculum.Cpp.Chapter07_Classes;

using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// 70705 — Synthesis: a `Counter` class.
/// Reference: <c>cpp/7-classes/5-counter-class.md</c>.
///
/// Final lesson of Chapter 7 — and the chapter-settling-into-idiom point.
/// Everything from the chapter comes together in a `class Counter` whose
/// constructor ensures the counter starts at zero, whose destructor
/// prints the final count (a deterministic resource-counting touch),
/// and whose methods (`increment`, `get`) are the only legal way to
/// touch the counter.
///
/// This is C++'s RAII in action: the constructor acquires a state,
/// the destructor releases it (here just by reporting), and the
/// destructor runs automatically when `main` returns. No `goto cleanup`
/// needed; no chance to forget.
/// </summary>
public sealed class Lesson70705_CounterClass : CppLessonStrategyBase
{
    /// <summary>
    /// Order 10 puts this capstone after the chapter lessons that use order 7–8. Its prerequisite
    /// is the destructor lesson, which is last in the chain 70701→70702→70703→70704.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: LessonId.CppCounterClass,
        Title: "Putting it together: a Counter class",
        Description: "Put all class basics together in one realistic mini design.",
        Category: LessonCategory.CppClasses,
        Difficulty: 3,
        Prerequisites: new[] { LessonId.CppDestructor },
        Tags: new[] { "cpp", "class", "synthesis", "counter" },
        EstimatedMinutes: 10,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangCpp,
        LessonNumber: 47,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Three increments from the constructor's value(0) give 0→1→2→3. That 3 appears twice in the
    /// expected output, once from main and once from the destructor. Changing the increment count
    /// means changing both numbers in the checker.
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Big idea: a good class keeps state private and exposes clear public operations.",
        "Define `class Counter` with:",
        "  - A `private` `int value;` field.",
        "  - A `public` default constructor `Counter() : value(0) {}` that streams `Counter created` followed by a newline.",
        "  - A `public` destructor `~Counter()` that streams `Counter destroyed, final = N` (where `N` is the current `value`) followed by a newline.",
        "  - Two `public` methods: `void increment() { value = value + 1; }` and `int get() { return value; }`.",
        "Inside `main`, declare a `Counter c;`, call `c.increment();` three times, then stream `current = 3` followed by a newline. When `main` returns, the destructor will run automatically and print the final line.",
        "Expected output, in order: `Counter created`, `current = 3`, `Counter destroyed, final = 3`.",
    };

    /// <summary>
    /// The second hint walks through the same arithmetic as the instructions. Keep its numbers in
    /// step with the instructions and the checker string.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "The class body looks like Lesson 70703 plus Lesson 70704: one `private:` section with the field, one `public:` section with the constructor, destructor, and two methods. Order within the class doesn't matter to the compiler, but conventionally most codebases put `public:` first (the API the user cares about) followed by `private:` (the implementation details).",
        "The destructor streams the CURRENT `value`, so the order of operations matters. Three `increment()` calls leave `value == 3`, the `get()` then returns `3` (so `main` prints `current = 3`), and when `main` returns the destructor streams `Counter destroyed, final = 3`.",
        "This is a complete, idiomatic small C++ class. Real production classes follow the same shape: private invariants, constructor that establishes them, destructor that cleans up, public methods that read and update while preserving the invariants.",
        "Syntax skeleton: private `value`, public constructor/destructor, `increment`, and `get`, then drive it from `main`.",
    };

    /// <summary>
    /// The last line, "Counter destroyed, final = 3", only appears if the destructor reads value
    /// after all increments. The checker does not require the get() method to be used; printing
    /// value some other way would also pass if it compiled.
    /// </summary>
    protected override ClangLessonPlan? BuildClangPlan(Random rng) => PlanFor(
        std: "c++17",
        assertion: ClangLessonStrategyBase.StdoutEquals("Counter created\ncurrent = 3\nCounter destroyed, final = 3\n"),
        starter:
            "#include <iostream>\n\n" +
            "// Define Counter with private state and public methods\n\n" +
            "int main() {\n" +
            "    // Create Counter, increment it, and print current value\n    return 0;\n}\n",
        introduced: ClangLessonIntroduced.Empty, // synthesis — all primitives already taught
        references: new[]
        {
            new ClangLessonReference(LessonId.CppDestructor, "Destructors and RAII"),
            new ClangLessonReference(LessonId.CppClassPrivatePublic, "class + private + public"),
            new ClangLessonReference(LessonId.CppConstructor, "Constructors and member init lists"),
            new ClangLessonReference(LessonId.CReadStructField, "The C alternative: a labelled struct + free functions (no automatic lifetime hooks)"),
        });
}
