/*
 * Defines the `\S` challenge. Whole tokens are extracted from text padded with spaces, a tab and a
 * newline. The tokens include an underscore, digits and a dot, showing that `\S+` keeps everything
 * except whitespace. All offsets refer to the single TestText string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter03_CharacterClasses
{
    public sealed class Lesson40306_NonWhitespace : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40306,
            Title: "Non-whitespace with \\S",
            Description: "Extract visible tokens by matching non-whitespace runs across mixed spacing.",
            Category: LessonCategory.RegexCharacterClasses,
            Difficulty: 2,
            Prerequisites: [40305],
            Tags: ["regex", "character-class", "shorthand", "negated"],
            EstimatedMinutes: 3,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 15,
            Shape: LessonShape.ClassMembers);

        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: `\\S` targets non-whitespace, so combining it with `+` captures full tokens.",
                "Match each *run* of one-or-more non-whitespace characters using `\\S` with `+` and the **g** flag."
            ];
        }
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("Treat whitespace as separators and focus your match on the visible token runs between them.", null, "g"),
                Hint("`\\S` matches anything that is NOT whitespace — the inverse of `\\s`.", [new HintHighlightSpan(2, 3), new HintHighlightSpan(6, 6), new HintHighlightSpan(13, 4), new HintHighlightSpan(20, 3)], "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // "\t" and "\n" are C# escapes, one character each. So "fig" starts at 2, "tea_42" at
            // 6 after the tab at 5, "3.14" at 13 after the newline at 12, and "bye" at 20 after
            // three spaces. Leading and trailing spaces produce no match.
            return new RegexLessonPlan(
                TestText: "  fig\ttea_42\n3.14   bye  ",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("fig", 2, null),
                    new ExpectedRegexMatch("tea_42", 6, null),
                    new ExpectedRegexMatch("3.14", 13, null),
                    new ExpectedRegexMatch("bye", 20, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier"]);
        }
    }
}
