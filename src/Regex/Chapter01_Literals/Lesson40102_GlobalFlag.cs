/*
 * Builds a regex challenge about the g flag: find both occurrences of the in a fixed sentence. The
 * hints and the plan each declare the same text. The plan requires the g flag, and the hints
 * repeat it as a flag suggestion.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter01_Literals;

public sealed class Lesson40102_GlobalFlag : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: the `g` flag keeps scanning after the first match instead of stopping.",
            "Toggle the **g** flag, which means global. Without it, the regex engine stops after the first match."
        };
    }

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        // This must match the text in BuildRegexPlan, because AllSpans derives the hint highlights
        // from this copy.
        const string text = "the cat sat on the mat";
        // The first hint highlights every occurrence and suggests g. The second passes null for
        // spans and only repeats the flag.
        return new[]
        {
            Hint("There are two `the`s in the test text. The /g flag tells the engine to keep going after the first match.",
                AllSpans(text, "the"), new[] { "g" }),
            Hint("Use the target word itself as literals, then enable **g** so both occurrences are collected.",
                null, new[] { "g" })
        };
    }

    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        const string text = "the cat sat on the mat";
        // The word the appears at offsets 0 and 15 in the sentence. Without g, a search stops
        // after offset 0, so the required flag is what brings in the second match.
        return new RegexLessonPlan(
            TestText: text,
            ExpectedMatches: All(text, "the"),
            RequiredFlags: "g",
            ForbiddenFlags: null,
            IntroducedTokens: new[] { "literal" });
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        40102,
        "Find every match with /g",
        "Learn how flags change behavior by finding every match, not only the first.",
        LessonCategory.RegexLiterals,
        1,
        new[] { 40101 },
        new[] { "regex", "literals", "flags", "global" },
        3,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        3,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
