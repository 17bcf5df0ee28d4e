/*
 * Defines the `{n}` challenge. Only four-digit years count, and the three-digit "123" must be
 * rejected. Hints and expected matches refer to the same fixed string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter04_Quantifiers
{
    public sealed class Lesson40403_ExactCount : RegexLessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 40403,
            Title: "Exact count with `{n}`",
            Description: "Constrain matches to exact lengths with counted quantifiers.",
            Category: LessonCategory.RegexQuantifiers,
            Difficulty: 2,
            Prerequisites: [40402],
            Tags: ["regex", "quantifier"],
            EstimatedMinutes: 3,
            Antipatterns: null,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RegexBrowser,
            LessonNumber: 19,
            Shape: LessonShape.ClassMembers);

        protected override IReadOnlyList<string> BuildInstructions(Random rng)
        {
            return
            [
                "Concept: `{n}` enforces an exact repetition count.",
                "Use `\\d{4}` and the **g** flag."
            ];
        }
                protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng)
        {
            return
            [
                Hint("Counted quantifiers are ideal when every valid token has a fixed width.", null, "g"),
                Hint("`{4}` means \"exactly 4 of the previous token\".", [new HintHighlightSpan(5, 4), new HintHighlightSpan(15, 4), new HintHighlightSpan(26, 4)], "g")
            ];
        }

        protected override RegexLessonPlan BuildRegexPlan(Random rng)
        {
            // Years start at 5, 15 and 26. "123" at 37 has three digits, too few for `\d{4}`. No
            // run here is longer than four digits, so the text does not test whether longer
            // numbers are rejected.
            return new RegexLessonPlan(
                TestText: "born 1979 grad 2001 today 2026 phone 123",
                ExpectedMatches:
                [
                    new ExpectedRegexMatch("1979", 5, null),
                    new ExpectedRegexMatch("2001", 15, null),
                    new ExpectedRegexMatch("2026", 26, null)
                ],
                RequiredFlags: "g",
                IntroducedTokens: ["literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier"]);
        }
    }
}
