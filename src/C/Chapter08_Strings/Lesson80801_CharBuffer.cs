using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter08_Strings;

/// <summary>
/// The conceptual core of C strings: a string is a <c>char</c> array that
/// ends in a hidden zero byte. This lesson walks one manually with a loop
/// until it finds that marker.
///
/// <para>
/// New format specifier: <c>%c</c> prints one character. The combination
/// of <c>char</c> arrays + the <c>\0</c> terminator + a loop that stops
/// when it sees <c>\0</c> is <em>the</em> mental model needed for string
/// manipulation in C — <c>strlen</c> (lesson 80802) is a library version
/// of this exact loop, <c>snprintf</c> (lesson 80805) writes the
/// <c>\0</c> explicitly, and all the safety bugs in old C come from
/// getting the terminator wrong.
/// </para>
/// </summary>
public sealed class Lesson80801_CharBuffer : CLessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 80801,
        Title: "A char buffer with a null terminator",
        Description: "Understand C strings as char arrays that end with a special stop byte.",
        Category: LessonCategory.CStrings,
        Difficulty: 2,
        Prerequisites: [80800],
        Tags: ["c", "strings", "null-terminator", "char-array"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 49,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: C strings end at `\\0`, so loops should stop when that byte appears.",
        "Declare a `char` array named `name` and initialise it with the literal `\"Sam\"`. The compiler will store four bytes there: `S`, `a`, `m`, `\\0`.",
        "Loop over the array with an `int` index `i`, printing one character per line using `%c`, until you hit the `\\0` byte.",
        "Expected output (three lines, one character each, with a trailing newline):\n```\nS\na\nm\n```",
        "Don't hard-code the length of the loop. Use the `\\0` byte as your stop condition: `while (name[i] != '\\0') { ... }` or a `for` with the same test.",
    ];

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Initialize from a string literal so the compiler appends `\\0` automatically.",
        "Loop with condition `name[i] != '\\0'` and print `name[i]` via `%c` each round.",
        "Skeleton: `for (int i = 0; <buffer>[i] != '\\0'; i++) { printf(\"%c\\n\", <buffer>[i]); }`",
    ];

    /// <inheritdoc />
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("S\na\nm\n"),
            starter:
                "#include <stdio.h>\n\n" +
                "int main(void) {\n" +
                "    // loop through char buffer until \\0 and print each character\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Of(
                new[] { "char" },
                null,
                null,
                new[] { "%c", "\\0" }),
            references:
            [
                new ClangLessonReference(80500, "Array declaration"),
                new ClangLessonReference(80303, "for loop"),
            ]);
}
