using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter08_Strings;

/// <summary>
/// Final lesson in this strings batch with the key C &ldquo;safe formatting&rdquo;
/// tool: <c>snprintf</c>.
///
/// <para>
/// Think of <c>snprintf</c> as <c>printf</c> plus a guardrail for destination size:
/// </para>
/// <code>
/// snprintf(buffer, sizeof(buffer), "fmt", args...);
/// </code>
///
/// <para>
/// It formats exactly like <c>printf</c>, but writes into <c>buffer</c>
/// while never writing more than <c>size</c> bytes total (including
/// the string terminator). This is what modern C should use instead of unbounded
/// <c>sprintf</c> whenever destination capacity is fixed.
/// </para>
/// </summary>
public sealed class Lesson80805_Snprintf : CLessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 80805,
        Title: "Safe formatting with snprintf",
        Description: "Format text safely into a fixed buffer with explicit size limits.",
        Category: LessonCategory.CStrings,
        Difficulty: 3,
        Prerequisites: [80804],
        Tags: ["c", "strings", "snprintf", "safety", "formatting"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 53,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `snprintf` works like `printf`, but writes into a buffer with a size cap.",
        "Declare a buffer `char message[64];` and two locals: `const char *name = \"Sam\";` and `int age = 12;`.",
        "Use `snprintf(message, sizeof(message), \"Hello, %s -- you are %d years old!\", name, age);` to format into the buffer.",
        "Print the buffer with `printf(\"%s\\n\", message);`. Expected output: `Hello, Sam -- you are 12 years old!` followed by a newline.",
        "`snprintf` is `printf` for a buffer. The size argument is the FULL buffer size — it writes at most `size - 1` characters plus a guaranteed `\\0`. It never overflows the buffer regardless of how long the formatted result would be. This is the function `strcpy` should always have been.",
    ];

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Call `snprintf` with destination buffer and full buffer size.",
        "After formatting, print the buffer with `%s`.",
        "Skeleton:\n`snprintf(<buffer>, sizeof(<buffer>), \"<format with %s and %d>\", <name>, <age>);`\n`printf(\"%s\\n\", <buffer>);`",
    ];

    /// <inheritdoc />
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("Hello, Sam -- you are 12 years old!\n"),
            starter:
                "#include <stdio.h>\n#include <string.h>\n\n" +
                "int main(void) {\n" +
                "    // format into message with snprintf, then print message\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Of(
                librarySymbols: new[] { "snprintf" }),
            references:
            [
                new ClangLessonReference(80100, "printf basics"),
                new ClangLessonReference(80803, "strncpy + the 'safe copy' pattern"),
            ]);
}
