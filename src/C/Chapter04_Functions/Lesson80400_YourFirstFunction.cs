using SyleZa.Business.Domain.Lessons.Curriculum.Clang;

namespace SyleZa.Business.Domain.Lessons.Curriculum.C.Chapter04_Functions;

public sealed class Lesson80400_YourFirstFunction : CLessonStrategyBase
{
    /// <summary>
    /// Prerequisites names 80305, the same lesson listed first among the references, so the
    /// ordering and the cross-link agree. LessonNumber 24 is a running position kept separately
    /// from Id 80400.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 80400,
        Title: "Your first function",
        Description: "Break code into named jobs so your programs become easier to grow and debug.",
        Category: LessonCategory.CFunctions,
        Difficulty: 2,
        Prerequisites: [80305],
        Tags: ["c", "functions", "void"],
        EstimatedMinutes: 6,
        Antipatterns: [],
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.ClangC,
        LessonNumber: 24,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override IReadOnlyList<string> BuildInstructions(Random rng) => new[]
    {
        "Concept first: functions let you package repeated behavior behind a clear name.",
        @"Above `main`, define a function called `greet` that takes no parameters and returns nothing. Its body must print the line `Hello, function!` followed by a newline.",
        "Inside `main`, call `greet();` (note the empty parentheses and the trailing semicolon).",
        "`main` itself still returns `0` at the end — leave the scaffold's `return 0;` in place."
    };

    /// <summary>
    /// The skeleton uses placeholders in place of `greet` and the message, so it shows the shape
    /// without giving the answer. In the plain strings, `\n` is a real line break between skeleton
    /// lines. The verbatim printf line keeps a literal backslash-n for the student to type.
    /// </summary>
    protected override IReadOnlyList<string> BuildHints(Random rng) => new[]
    {
        "Start with definition pattern: return type, name, parameter list, then body in braces.",
        "For no-parameter/no-return use `void <name>(void)` and call it with `<name>();`.",
        "Skeleton:\n" +
        "`void <function_name>(void) {`\n" +
        @"`    printf(""<message>\n"");`" + "\n" +
        "`}`\n" +
        "`// inside main`\n" +
        "`<function_name>();`"
    };

    /// <summary>
    /// The expected output is one line ending in a newline, which is what a single `greet` call
    /// prints. The starter already has `main` and `return 0;`, so the student only adds the
    /// function and the call.
    /// </summary>
    protected override ClangLessonPlan BuildClangPlan(Random rng) =>
        PlanFor(
            std: "c17",
            assertion: StdoutEquals("Hello, function!\n"),
            starter: "#include <stdio.h>\n\n// define a no-parameter helper function above main\n\nint main(void) {\n    // call your helper function once\n    return 0;\n}\n",
            // Empty: this lesson introduces a helper function by shape only.
            ClangLessonIntroduced.Empty,
            allowedStandards: null,
            references: new[]
            {
                new ClangLessonReference(80305, "Switch and the rest of structured control flow"),
                new ClangLessonReference(70400, "The C++ sibling: your first function")
            });
}
