/*
 * Defines a replace challenge that reverses a two-word name by capturing each word and emitting
 * them as `$2, $1`. The plan has a single match covering the whole test text, both captures as
 * groups, no required flag, and the expected reordered output.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter09_Replace;

public sealed class Lesson40902_SwapWithGroups : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: numbered replacement groups let you output captures in a different order.",
            "Capture each name in a group. Replacement: `$2, $1`.",
        };

    /// <summary>
    /// The first hint carries no spans or flags; the second uses the Spans helper with offset 0 and
    /// length 12, the whole of "Ada Lovelace".
    /// </summary>
    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("Model this as two fields: capture left and right, then output them in the opposite order."),
            Hint("`(\\w+) (\\w+)` captures the two names; the replacement reorders them.", Spans(0, 12)),
        };

    /// <summary>
    /// RequiredFlags is passed as null positionally because only one match exists. Groups lists
    /// capture 1 then capture 2, "Ada" and "Lovelace", so `$2, $1` gives "Lovelace, Ada".
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "Ada Lovelace",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: "Ada Lovelace", Index: 0, Groups: new[] { "Ada", "Lovelace" }),
        },
        null,
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close", "group-modifier", "backreference" },
        ExpectedReplacement: "Lovelace, Ada");

    /// <summary>
    /// Tags add "groups"; the prerequisite is 40901.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40902,
        Title: "Swap two captures",
        Description: "Reorder captured groups in output to reshape structured text.",
        Category: LessonCategory.RegexReplace,
        Difficulty: 3,
        Prerequisites: new[] { 40901 },
        Tags: new[] { "regex", "replace", "groups" },
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 40,
        Shape: LessonShape.ClassMembers);
}
