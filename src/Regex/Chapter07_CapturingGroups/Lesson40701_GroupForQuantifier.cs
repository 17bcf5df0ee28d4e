/*
 * Defines a graded challenge in which the learner must repeat a two-letter unit with a grouped
 * quantifier. Instructions and hints describe the task, while BuildRegexPlan fixes the test text,
 * the three matches the pattern must find, their group-1 values and the required g flag. The
 * second hint's highlight spans reuse the offsets of the expected matches, so the test text, the
 * matches and the spans must be edited together.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter07_CapturingGroups;

public sealed class Lesson40701_GroupForQuantifier : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: quantifiers only repeat the token immediately to their left unless you group.",
            "Group the two-letter unit, then apply a one-or-more quantifier and use **g**.",
        };

    /// <summary>
    /// The second hint's spans mark offset 0 (length 2), 3 (length 4) and 11 (length 6), exactly
    /// the three expected matches in the test text.
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("When repetition should apply to multiple characters, group that chunk first and then quantify the group.", flags: new[] { "g" }),
            Hint("Without parentheses, `ab+` repeats only the `b`. With them, `(ab)+` repeats the whole pair.", new[] { new HintHighlightSpan(Start: 0, Length: 2), new HintHighlightSpan(Start: 3, Length: 4), new HintHighlightSpan(Start: 11, Length: 6) }, flags: new[] { "g" }),
        };

    /// <summary>
    /// In "ab abab xy ababab", `(ab)+` matches at 0, 3 and 11 and skips "xy" at 8; each match's
    /// group 1 is "ab" because a repeated group keeps only the text of its last iteration.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "ab abab xy ababab",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: "ab", Index: 0, Groups: new[] { "ab" }),
            new ExpectedRegexMatch(Value: "abab", Index: 3, Groups: new[] { "ab" }),
            new ExpectedRegexMatch(Value: "ababab", Index: 11, Groups: new[] { "ab" }),
        },
        RequiredFlags: "g",
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close" });

    /// <summary>
    /// Prerequisites 40700 chains this challenge directly after the groups tutorial.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40701,
        Title: "Group for a quantifier",
        Description: "Group multi-character units so quantifiers repeat the right chunk.",
        Category: LessonCategory.RegexCapturingGroups,
        Difficulty: 3,
        Prerequisites: new[] { 40700 },
        Tags: new[] { "regex", "group", "quantifier" },
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 30,
        Shape: LessonShape.ClassMembers);
}
