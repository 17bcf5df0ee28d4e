/*
 * Builds a regex challenge where the pattern \n must find each line break in a three-line text.
 * The instructions and hints explain the escape, the plan fixes the test text and the two break
 * positions, and g is required. The hint highlight offsets copy the plan's offsets.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter02_SpecialCharacters;

public sealed class Lesson40203_NewlineEscape : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        // In these C# strings \\n gives the learner the two visible characters backslash and n.
        // TestText, by contrast, uses \n to put real newline characters into the text.
        return new[]
        {
            "Concept: escape sequences like `\\n` represent whitespace characters, not two literal symbols.",
            "Use `\\n` in your pattern with the **g** flag."
        };
    }

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        return new[]
        {
            Hint("A line break is one invisible character, so match the break character itself rather than visible text around it.", null, new[] { "g" }),
            Hint("`\\n` is a single regex token that matches each line break position.", new HintHighlightSpan[]
            {
                new(8, 1), new(17, 1)
            }, new[] { "g" })
        };
    }

    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        // In the test text, line one is 8 characters, so the first break is at offset 8. Line two
        // then covers offsets 9 to 16, which puts the second break at 17. Line three ends the text
        // with no break after it, so there are only two matches.
        return new RegexLessonPlan(
            TestText: "line one\nline two\nline three",
            ExpectedMatches: new[]
            {
                new ExpectedRegexMatch("\n", 8),
                new ExpectedRegexMatch("\n", 17)
            },
            RequiredFlags: "g",
            ForbiddenFlags: null,
            IntroducedTokens: new[] { "literal", "meta-dot", "escape" });
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        40203,
        "Match a newline with \\n",
        "Recognize line boundaries by matching newline characters directly.",
        LessonCategory.RegexSpecialCharacters,
        2,
        new[] { 40202 },
        new[] { "regex", "escape", "whitespace" },
        3,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        8,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
