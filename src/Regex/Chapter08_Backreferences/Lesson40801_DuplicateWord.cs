/*
 * Defines a challenge where the learner finds adjacent duplicate words by capturing a word and
 * requiring the same text again with `\1`. BuildRegexPlan pins the test text, the two expected
 * matches with their captured word, and the g flag; the second hint's highlight spans repeat those
 * match offsets.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter08_Backreferences;

public sealed class Lesson40801_DuplicateWord : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: backreferences let the second part of a match depend on the first.",
            "Capture a word, then match a space and `\\1`.",
            "Use the **g** flag.",
        };

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("Capture the first piece as your source of truth, then enforce that the next piece must be identical.", flags: new[] { "g" }),
            Hint("`(\\w+) \\1` matches `the the`, `is is`, etc.", new[] { new HintHighlightSpan(Start: 0, Length: 5), new HintHighlightSpan(Start: 14, Length: 7) }, flags: new[] { "g" }),
        };

    /// <summary>
    /// Tracing `(\w+) \1` over "is is a quick the the cat": "is" at 0 is followed by " is", giving
    /// "is is"; "a" and "quick" are not repeated; "the" at 14 recurs at 18, giving "the the" of
    /// length 7. The token list extends the group lesson's list with group-modifier and
    /// backreference.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "is is a quick the the cat",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: "is is", Index: 0, Groups: new[] { "is" }),
            new ExpectedRegexMatch(Value: "the the", Index: 14, Groups: new[] { "the" }),
        },
        RequiredFlags: "g",
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close", "group-modifier", "backreference" });

    /// <summary>
    /// Requires 40800, the backreference tutorial.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40801,
        Title: "Find duplicate words",
        Description: "Detect duplicated adjacent words by reusing an earlier capture.",
        Category: LessonCategory.RegexBackreferences,
        Difficulty: 3,
        Prerequisites: new[] { 40800 },
        Tags: new[] { "regex", "backreference" },
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 35,
        Shape: LessonShape.ClassMembers);
}
