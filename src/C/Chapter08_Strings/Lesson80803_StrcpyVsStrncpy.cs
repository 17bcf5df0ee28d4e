using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter08_Strings;

/// <summary>
/// Copying strings safely is one of the oldest sources of C buffer
/// overflows. This lesson shows the common pattern you should reach for
/// when mutable copying is unavoidable:
///
/// <code>
/// strncpy(dest, source, sizeof(dest) - 1);
/// dest[sizeof(dest) - 1] = '\0';
/// </code>
///
/// The extra null write is the critical part. <c>strncpy</c> does not
/// guarantee null-termination when source length reaches the limit, so
/// you must force it yourself.
/// </summary>
public sealed class Lesson80803_StrcpyVsStrncpy : CLessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 80803,
        Title: "Copying with strcpy / strncpy",
        Description: "Copy text into a buffer with size awareness to avoid overflow bugs.",
        Category: LessonCategory.CStrings,
        Difficulty: 2,
        Prerequisites: [80802],
        Tags: ["c", "strings", "strcpy", "strncpy", "safety"],
        EstimatedMinutes: 7,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 51,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
    [
        "Concept first: safe string copying always respects destination buffer size.",
        "Declare `const char *source = \"Hello\";` and a destination buffer `char dest[16];`.",
        "Copy `source` into `dest` using `strncpy(dest, source, sizeof(dest) - 1)`. Then ensure null termination by setting `dest[sizeof(dest) - 1] = '\\0';`.",
        "Print the destination through `%s`: `printf(\"%s\\n\", dest);`. Expected output: `Hello` followed by a newline.",
        "Why `strncpy` not `strcpy`: `strcpy` doesn't know how big your destination is and happily writes past the end if the source is too long. `strncpy` takes a size cap, but has its OWN gotcha — when the source FITS in the cap it null-terminates, when the source is longer than the cap it does NOT. The forced `dest[N-1] = '\\0';` line after the call protects against that corner.",
        "(For real-world string-building you'll almost always reach for `snprintf` — lesson 80805 — which combines formatting AND a size cap in one call. `strcpy` should never appear in new code.)",
    ];

    /// <inheritdoc />
    protected override IReadOnlyList<string> BuildHints(Random rng) =>
    [
        "Use destination size minus one in `strncpy` to reserve space for terminator.",
        "Always force `dest[last] = '\\0';` after copying before printing as `%s`.",
        "Skeleton:\n`strncpy(<dest>, <src>, sizeof(<dest>) - 1);`\n`<dest>[sizeof(<dest>) - 1] = '\\0';`\n`printf(\"%s\\n\", <dest>);`",
    ];

    /// <inheritdoc />
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            "c17",
            StdoutEquals("Hello\n"),
            starter:
                "#include <stdio.h>\n#include <string.h>\n\n" +
                "int main(void) {\n" +
                "    // copy safely into dest, force terminator, then print dest\n" +
                "    return 0;\n" +
                "}\n",
            introduced: ClangLessonIntroduced.Of(
                librarySymbols: new[] { "strncpy" }),
            references:
            [
                new ClangLessonReference(80503, "sizeof and array length"),
                new ClangLessonReference(80802, "<string.h> + strlen"),
            ]);
}
