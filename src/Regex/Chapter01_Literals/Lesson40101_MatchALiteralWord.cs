/*
 * Builds the first graded regex challenge: match the literal word cat in a fixed sentence.
 * BuildInstructions supplies the task text and BuildHints gives two hints. BuildRegexPlan sets the
 * test text, the one expected match, no flag rules, and the token it introduces. BuildHints and
 * BuildRegexPlan each declare the same text, and both must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter01_Literals;

public sealed class Lesson40101_MatchALiteralWord : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return new[]
        {
            "Concept: literal text in a regex matches those exact characters in order.",
            "No special symbols are needed yet. Just type the three letters into the Pattern bar."
        };
    }

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
    {
        // This must equal the text in BuildRegexPlan. The hint's highlight spans come from this
        // copy, so changing only one of the two would highlight the wrong place.
        const string text = "the cat sat on the mat";
        return new[]
        {
            Hint("Start simple: plain letters in a pattern match the same plain letters in the text."),
            Hint("Build the pattern from three literal characters in sequence: `c`, then `a`, then `t`.",
                AllSpans(text, "cat"))
        };
    }

    protected override RegexLessonPlan BuildRegexPlan(Random rng)
    {
        const string text = "the cat sat on the mat";
        // In the sentence, cat appears once, at offset 4, after the three letters of the and a
        // space. A shorter pattern such as at would also hit sat and mat.
        return new RegexLessonPlan(
            TestText: text,
            ExpectedMatches: Single(text, "cat"),
            RequiredFlags: null,
            ForbiddenFlags: null,
            IntroducedTokens: new[] { "literal" });
    }

    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        40101,
        "Match a literal word",
        "Build confidence with your first regex by matching one exact word.",
        LessonCategory.RegexLiterals,
        1,
        new[] { 40100 },
        new[] { "regex", "literals" },
        3,
        Array.Empty<string>(),
        LessonKind.Challenge,
        LessonGradingRuntime.RegexBrowser,
        2,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
