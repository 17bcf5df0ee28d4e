/*
 * Defines a replace challenge where each digit run is wrapped in brackets with the whole-match
 * token. Besides the expected matches and the g flag, the plan carries an ExpectedReplacement
 * holding the full text after substitution, so both the pattern and the replacement string are
 * checked against fixed data.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter09_Replace;

public sealed class Lesson40901_WholeMatch : RegexLessonStrategyBase
{
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: replacement strings can reference the entire matched text with special tokens.",
            "Use a digit-run matcher with global scanning, then wrap each match in brackets using the whole-match token.",
        };

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("Separate the task into two layers: first match each numeric chunk, then decide how replacement should wrap it.", flags: new[] { "g" }),
            Hint("`$&` stands for the whole match.", new[] { new HintHighlightSpan(Start: 7, Length: 1), new HintHighlightSpan(Start: 20, Length: 2) }, flags: new[] { "g" }),
        };

    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "I have 3 apples and 25 pears",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: "3", Index: 7),
            new ExpectedRegexMatch(Value: "25", Index: 20),
        },
        RequiredFlags: "g",
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close", "group-modifier", "backreference" },
        ExpectedReplacement: "I have [3] apples and [25] pears");

    /// <summary>
    /// Follows 40900, the replacement tutorial.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 40901,
        Title: "Wrap each match in brackets",
        Description: "Practice whole-match substitution to reshape output safely.",
        Category: LessonCategory.RegexReplace,
        Difficulty: 3,
        Prerequisites: new[] { 40900 },
        Tags: new[] { "regex", "replace" },
        EstimatedMinutes: 4,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 39,
        Shape: LessonShape.ClassMembers);
}
