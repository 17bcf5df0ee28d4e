using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter08_Strings;

/// <summary>
/// First lesson that reaches into the C standard library for help with
/// strings. <c>strlen</c> is the simplest function on this surface — it
/// answers the question &ldquo;how many bytes between the start of this
/// buffer and the first <c>\0</c>?&rdquo; — but introduces two things
/// worth flagging:
///
/// <list type="number">
///   <item>
///     The <c>#include &lt;string.h&gt;</c> directive and what it does
///     (textual paste at the top of the file, like a Python/C++ import).
///   </item>
///   <item>
///     The <c>%zu</c> format specifier for <c>size_t</c>, the unsigned
///     integer type that sizes and lengths come back as.
///   </item>
/// </list>
///
/// Why <c>size_t</c> and not <c>int</c>: lengths are never negative and
/// the standard library needs the ability to express the largest buffer
/// the platform supports, which on 64-bit systems exceeds <c>INT_MAX</c>.
/// <c>size_t</c> is the type for &ldquo;a number of bytes&rdquo; — <c>sizeof</c>
/// returns it, <c>strlen</c> returns it, <c>malloc</c> takes it. When in
/// doubt about what type to use for a length, reach for <c>size_t</c>.
/// </summary>
public sealed class Lesson80802_Strlen : CLessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 80802,
        Title: "Length with strlen",
        Description: "Use the standard library to measure text length without manual counting.",
        Category: LessonCategory.CStrings,
        Difficulty: 2,
        Prerequisites: [80801],
        Tags: ["c", "strings", "strlen", "<string.h>"],
        EstimatedMinutes: 5,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 50,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: `strlen` counts characters before `\\0` and returns a `size_t` length.",
        "Add `#include <string.h>` to the top of the file — that's where `strlen` lives.",
        "Declare `const char *greeting = \"Hello, world!\";` and use `strlen(greeting)` to compute its length.",
        "Print the line `length: 13` followed by a newline. The `13` should come from `strlen` (don't hard-code it).",
        "Note: `strlen` returns a `size_t` value (an unsigned integer type); use `%zu` as the format specifier — that's the spec-mandated specifier for `size_t`.",
    ];

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Call `strlen` with your string variable and pass the result to `%zu`.",
        "Keep `#include <string.h>` present so the function is declared correctly.",
        "Skeleton: `printf(\"length: %zu\\n\", strlen(<string variable>));`",
    ];

    /// <inheritdoc />
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("length: 13\n"),
            starter:
                "#include <stdio.h>\n\n" +
                "int main(void) {\n" +
                "    // compute length with strlen and print using %zu\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Of(
                null,
                new[] { "strlen" },
                new[] { "string.h" },
                new[] { "%zu" }),
            references:
            [
                new ClangLessonReference(80801, "Walking a char buffer manually"),
            ]);
}
