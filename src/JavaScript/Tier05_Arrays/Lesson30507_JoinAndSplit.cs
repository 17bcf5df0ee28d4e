
/*
 * Supplies a JavaScript challenge in which joinCsv and splitCsv turn an array into comma-separated
 * text and back. BuildAttempt places the task text, hints, a two-stub starter and a Node test
 * script into a BuiltAttempt. Metadata chains the lesson after 30506 with a strings tag. The test
 * compares join results directly as strings and compares split results through JSON.stringify.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier05_Arrays;

/// <summary>
/// Lesson 30507 - "join (array → string) and split (string → array)".
/// `join` is the inverse of `split`: array → string with a separator; string → array
/// at every occurrence of the separator. Confusing the two's direction is a frequent
/// bug, so we drill them as a pair.
/// </summary>
public sealed class Lesson30507_JoinAndSplit : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The examples show the round trip: splitting "a,b,c" undoes joining ["a","b","c"]. The
        // quotes inside these C# strings are escaped with backslashes.
        var commentAttempt = new[]
        {
            "Concept first: join (array → string) and split (string → array) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define `joinCsv(parts)` that returns the array `parts` joined together with `\",\"` between each piece. Use `parts.join(\",\")`.",
            "Define `splitCsv(text)` that returns an array of the comma-separated pieces in `text`. Use `text.split(\",\")`.",
            "Examples: `joinCsv([\"a\", \"b\", \"c\"])` returns `\"a,b,c\"`. `splitCsv(\"a,b,c\")` returns `[\"a\", \"b\", \"c\"]`.",
        };
        var commentHints = new[]
        {
            "Start with the idea: join (array → string) and split (string → array). In plain words, describe what input goes in and what output should come out.",
            "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
            "Syntax skeleton: `function joinCsv(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
        };
        const string starter = """
function joinCsv(parts) {
    // Use the lesson concept first, then refine.
}

function splitCsv(text) {
    // Use the lesson concept first, then refine.
}

""";
        // join puts the separator only between items, so a single item gives "one" with no comma
        // and an empty array gives the empty string. Splitting text that contains no comma returns
        // a one-element array, here ["one"].
        const string test = """
function runTests() {
    if (typeof joinCsv !== "function") return ["FAIL:no function named joinCsv"];
    if (typeof splitCsv !== "function") return ["FAIL:no function named splitCsv"];

    if (joinCsv(["a", "b", "c"]) !== "a,b,c") return ["FAIL:joinCsv basic"];
    if (joinCsv(["one"]) !== "one") return ["FAIL:joinCsv single"];
    if (joinCsv([]) !== "") return ["FAIL:joinCsv empty"];

    if (JSON.stringify(splitCsv("a,b,c")) !== '["a","b","c"]') return ["FAIL:splitCsv basic"];
    if (JSON.stringify(splitCsv("one")) !== '["one"]') return ["FAIL:splitCsv single"];

    return ["PASS:joinCsv and splitCsv work as expected"];
}
""";

        return new BuiltAttempt(commentAttempt, commentHints, starter, test, new Dictionary<string, object>(), null, null);
    }

    /// <summary>
    /// The arrows in the title are ordinary characters in the string. Tags file the lesson under
    /// both arrays and strings.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30507,
        Title: "join (array → string) and split (string → array)",
        Description: "Learn join (array → string) and split (string → array) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Collections,
        Difficulty: 1,
        Prerequisites: [30506],
        Tags: ["javascript", "arrays", "strings"],
        EstimatedMinutes: 4,
        Antipatterns: null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 507,
        Shape: LessonShape.ClassMembers);
}
