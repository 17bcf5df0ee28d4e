/*
 * Sets up the destructuring challenge: BuildAttempt returns an intro stub whose parameter list
 * already destructures name and defaults city, plus instruction and hint text and a runTests
 * script, and Metadata describes lesson 30704. The learner only has to return the joined string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier07_Objects;

public sealed class Lesson30704_Destructuring : LessonStrategyBase
{
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The default "unknown" applies only when city is missing or undefined; an explicit null
        // passes through and prints "null". Calling intro() with no argument throws, because
        // undefined cannot be destructured.
        string b = @"function intro({ name, city = ""unknown"" }) {
    // Use the lesson concept first, then refine.
}
";

        // Each test compares whole strings strictly. { name: "Ada" } must give "Ada from unknown",
        // so the spacing and the word "from" must match exactly, as in `${name} from ${city}`.
        string tests = @"function runTests() {
    if (typeof intro !== ""function"") return [""FAIL:no function named intro""];
    if (intro({ name: ""Ada"" }) !== ""Ada from unknown"") return [""FAIL:default city""];
    if (intro({ name: ""Ada"", city: ""London"" }) !== ""Ada from London"") return [""FAIL:explicit city""];
    if (intro({ name: ""Linus"", city: ""Helsinki"" }) !== ""Linus from Helsinki"") return [""FAIL:another""];
    return [""PASS:intro destructures the object with a default""];
}";

        return new BuiltAttempt(
            new[]
            {
                "Concept first: Destructuring is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `intro({ name, city = \"unknown\" })` that returns the string `\"<name> from <city>\"`.",
                "Use **object destructuring** in the parameter list. Provide a default for `city` so calling without it works.",
                "Examples: `intro({ name: \"Ada\" })` is `\"Ada from unknown\"`. `intro({ name: \"Ada\", city: \"London\" })` is `\"Ada from London\"`.",
            },
            new[]
            {
                "Start with the idea: Destructuring. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function intro(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            b,
            tests,
            new Dictionary<string, object>(),
            null,
            null
        );
    }

    /// <summary>
    /// The one-entry array holds 30703, the number in the keys/values/entries lesson class name.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        30704,
        "Destructuring",
        "Learn Destructuring with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Classes,
        2,
        new[] { 30703 },
        new[] { "javascript", "objects", "destructuring" },
        5,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        704,
        LessonShape.ClassMembers,
        LessonPreprocessor.None
    );
}
