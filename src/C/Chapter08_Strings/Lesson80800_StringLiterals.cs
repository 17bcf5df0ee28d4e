using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter08_Strings;

/// <summary>
/// First lesson that <em>handles text</em> in C. The concept is two new pieces:
/// (1) the <c>%s</c> format specifier, which tells <c>printf</c> to read a
/// null-terminated string; (2) the C string literal, which is really just a
/// <c>char</c> array under the hood.
///
/// The mental model the next several lessons build on: a C string isn&rsquo;t
/// a first-class type like Python&rsquo;s or Java&rsquo;s. It&rsquo;s bytes
/// in memory with a special marker byte (<c>\0</c>) at the end. Library
/// functions in <c>&lt;string.h&gt;</c> — <c>strlen</c>, <c>strcpy</c>,
/// <c>strcmp</c> — work by walking those bytes looking for that marker. If
/// the marker isn&rsquo;t there, the function keeps reading off the end of
/// memory.
/// </summary>
public sealed class Lesson80800_StringLiterals : CLessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 80800,
        Title: "String literals and %s",
        Description: "Start handling text in C by printing a string through `%s`.",
        Category: LessonCategory.CStrings,
        Difficulty: 1,
        Prerequisites: [80705],
        Tags: ["c", "strings", "printf", "%s"],
        EstimatedMinutes: 4,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 48,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `%s` tells `printf` to print characters from a null-terminated string.",
        "Print the line `Greetings, traveller!` followed by a newline.",
        "Don't bake the greeting directly into the format string — use a separate string literal as a `printf` argument with `%s`.",
        "Recall: the literal `\"Greetings, traveller!\"` is really a `char` array with a hidden `\\0` byte at the end. `printf` walks the bytes until it hits the `\\0`.",
    ];

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use a format string containing `%s`, then pass the text literal as argument two.",
        "Keep the newline in the format string, not inside the text literal.",
        "Skeleton: `printf(\"%s\\n\", \"<message text>\");`",
    ];

    /// <inheritdoc />
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("Greetings, traveller!\n"),
            starter:
                "#include <stdio.h>\n\n" +
                "int main(void) {\n" +
                "    // print one string literal through %s\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Of(null, null, null, new[] { "%s" }),
            references:
            [
                new ClangLessonReference(80100, "printf basics"),
                new ClangLessonReference(80500, "Arrays — `char` array is just an array of bytes"),
            ]);
}
