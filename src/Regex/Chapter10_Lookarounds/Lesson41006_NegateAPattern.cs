/*
 * Defines a lookaround challenge: match from "at" to "par" only when no "go" appears between them,
 * using a negative lookahead tested before each consumed character. The plan fixes two expected
 * matches, each with group 1 set to the last character the repeated group consumed, and the g
 * flag.
 */
using System.Text.RegularExpressions;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter10_Lookarounds;

public sealed class Lesson41006_NegateAPattern : RegexLessonStrategyBase
{
    /// <summary>
    /// In `((?!go).)*` the lookahead runs at every position before the dot consumes, so a span
    /// stops as soon as it would start consuming "go".
    /// </summary>
    protected override IReadOnlyList<string> BuildInstructions(Random rng) =>
        new[]
        {
            "Concept: span negation checks every step in a repeated section for a forbidden substring.",
            "Use `at((?!go).)*par` with the **g** flag. The `((?!go).)*` pattern reads as: \"any sequence of characters where, at every step, the next two are not `go`.\"",
        };

    protected override IReadOnlyList<RegexLessonHint> BuildHints(Random rng) =>
        new[]
        {
            Hint("`(?!X)` is a zero-width negative lookahead. Wrap it around `.` and quantify with `*` to negate X across a whole span.",
                new[] { new HintHighlightSpan(Start: 1, Length: 10), new HintHighlightSpan(Start: 23, Length: 6) },
                flags: new[] { "g" }),
            Hint("Why `((?!go).)*` and not `[^go]*`? Because `[^go]*` excludes the *characters* `g` and `o`, not the *substring* `go`. The lookahead variant lets either character appear individually as long as they don't appear together as `go`."),
        };

    /// <summary>
    /// Trace: from "at" at 1 the span runs up to index 15, where "go" begins, then backtracks to
    /// the "par" at 8, giving "at,dog,par" with group 1 "," from index 7. The "at" at 12 fails
    /// because "go" follows its comma and no "par" comes first. The "at" at 23 reaches "par" at 26
    /// through "-", the group value.
    /// </summary>
    protected override RegexLessonPlan BuildRegexPlan(Random rng) => new(
        TestText: "cat,dog,par at,go,par eat-par",
        ExpectedMatches: new[]
        {
            new ExpectedRegexMatch(Value: "at,dog,par", Index: 1, Groups: new[] { "," }),
            new ExpectedRegexMatch(Value: "at-par", Index: 23, Groups: new[] { "-" }),
        },
        RequiredFlags: "g",
        null,
        new[] { "literal", "meta-dot", "escape", "set-open", "set-close", "set-content", "set-negate", "set-range", "char-class", "quantifier", "lazy", "anchor", "boundary", "alternation", "group-open", "group-close", "group-modifier", "backreference" });

    /// <summary>
    /// Difficulty 5, the highest in these lessons; the prerequisite is 41005 and LessonNumber is
    /// 50.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 41006,
        Title: "Negate a pattern across a span",
        Description: "Negate a substring across a span by combining repetition with lookahead checks.",
        Category: LessonCategory.RegexLookarounds,
        Difficulty: 5,
        Prerequisites: new[] { 41005 },
        Tags: new[] { "regex", "lookaround", "negation" },
        EstimatedMinutes: 5,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RegexBrowser,
        LessonNumber: 50,
        Shape: LessonShape.ClassMembers);
}
