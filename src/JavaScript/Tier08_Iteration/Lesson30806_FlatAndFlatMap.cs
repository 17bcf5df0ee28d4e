/*
 * Sets up the flatMap challenge: BuildAttempt returns an empty wordsOfSentences stub, instruction
 * and hint text and a runTests script, and Metadata describes lesson 30806. The script compares
 * results as JSON text, so the array must be one level deep and keep sentence and word order.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier08_Iteration;

public sealed class Lesson30806_FlatAndFlatMap : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        string b = @"function wordsOfSentences(sentences) {
    // Use the lesson concept first, then refine.
}
";

        // map alone would give [["hi","there"],["how","now"]], whose JSON differs and fails
        // "basic"; flatMap flattens one level to ["hi","there","how","now"]. An empty input must
        // give [], and "one" splits to ["one"]. These sentences use single spaces only, so split("
        // ") yields no empty strings.
        string tests = @"function runTests() {
    if (typeof wordsOfSentences !== ""function"") return [""FAIL:no function named wordsOfSentences""];
    if (JSON.stringify(wordsOfSentences([""hi there"", ""how now""])) !== '[""hi"",""there"",""how"",""now""]') return [""FAIL:basic""];
    if (JSON.stringify(wordsOfSentences([])) !== ""[]"") return [""FAIL:empty""];
    if (JSON.stringify(wordsOfSentences([""one""])) !== '[""one""]') return [""FAIL:single""];
    if (JSON.stringify(wordsOfSentences([""a b c"", ""d"", ""e f""])) !== '[""a"",""b"",""c"",""d"",""e"",""f""]') return [""FAIL:mixed""];
    return [""PASS:wordsOfSentences uses flatMap""];
}";

        // The second instruction line promises normalized input, and that is what lets a plain
        // split on one space pass every test.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: flat and flatMap is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `wordsOfSentences(sentences)` that takes an array of sentences (strings) and returns a single flat array of every word in every sentence.",
                "Use `sentences.flatMap(s => s.split(\" \"))`. Inputs are normalized — words separated by single spaces, no leading or trailing whitespace, no empty strings.",
                "Example: `wordsOfSentences([\"hi there\", \"how now\"])` returns `[\"hi\", \"there\", \"how\", \"now\"]`.",
            },
            new[]
            {
                "Start with the idea: flat and flatMap. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function wordsOfSentences(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    /// <summary>
    /// 30805 in the one-entry array is the some-and-every lesson's number, and 806 is the last
    /// three digits of 30806.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30806,
        "flat and flatMap",
        "Learn flat and flatMap with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Linq,
        2,
        new[] { 30805 },
        new[] { "javascript", "arrays", "flatten" },
        4,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        806,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
