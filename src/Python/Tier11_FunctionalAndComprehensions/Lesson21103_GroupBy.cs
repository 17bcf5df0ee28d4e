/*
 * Defines a lesson on grouping words into a dict of lists keyed by first letter. BuildAttempt
 * returns fixed instructions, hints, a group_by_first_letter stub and a CPython script. The script
 * runs three checks in order and returns at the first failure, so a PASS: line means all three
 * held.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier11_FunctionalAndComprehensions;

public sealed class Lesson21103_GroupBy : LessonStrategyBase
{
    /// <summary>
    /// Difficulty 3 and 8 minutes, which is higher than the neighbouring lessons in this tier.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 21103,
        Title: "Group with a Dict",
        Description: "Build confidence with Group with a Dict through clear practice steps, so you can reuse the pattern in new Python problems.",
        Category: LessonCategory.Linq,
        Difficulty: 3,
        Prerequisites: new[] { 21102 },
        Tags: new[] { "python", "groupby", "dict" },
        EstimatedMinutes: 8,
        Runtime: LessonGradingRuntime.CPython,
        LessonNumber: 1103);

    /// <summary>
    /// Produces the same attempt every time; rng plays no part.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Passed along empty, since nothing here is generated.
        var param = new Dictionary<string, object?>();
        // First [] must give {}. Next [''] must give {}: word[0] on an empty string raises
        // IndexError, which run_tests does not catch. Then ['ant', 'bear', 'apple', 'badge',
        // 'cat'] must give a: ant, apple; b: bear, badge; c: cat. Each list must keep input order
        // because list == is order-sensitive, while dict == ignores key order.
        return new BuiltAttempt(
            new[] {
                "Concept first: Group with a Dict is today's core idea. Grouping means collecting related items under the same key.",
                "Define `group_by_first_letter(words)` returning a dict where the key is the first character of each word and the value is a list of all words starting with that letter.",
                "Skip empty strings entirely.",
            },
            new[] {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Start with an empty dict.",
                "Skip a word if it is the empty string.",
                "The grouping key is `word[0]`.",
                "Use `setdefault(key, [])` or check membership first, then append the word to that key's list.",
            },
            "def group_by_first_letter(words):\n    # TODO: apply the lesson idea with your own values\n    pass\n",
            "def run_tests():\n    results = []\n    if 'group_by_first_letter' not in globals() or not callable(group_by_first_letter):\n        results.append(\"FAIL:group_by_first_letter() not defined\")\n        return results\n    if group_by_first_letter([]) != {}:\n        results.append(\"FAIL:empty input should give empty dict\")\n        return results\n    if group_by_first_letter(['']) != {}:\n        results.append(\"FAIL:empty strings should be skipped\")\n        return results\n    got = group_by_first_letter(['ant', 'bear', 'apple', 'badge', 'cat'])\n    exp = {'a': ['ant', 'apple'], 'b': ['bear', 'badge'], 'c': ['cat']}\n    if got != exp:\n        results.append(\"FAIL:expected groups \" + str(exp) + \"; use the first letter as each key, got \" + repr(got))\n        return results\n    results.append(\"PASS:grouped by first letter\")\n    return results",
            param,
            null,
            null);
    }
}
