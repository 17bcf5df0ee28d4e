/*
 * Builds a randomized Challenge in which the learner declares a string local. Each attempt picks a
 * variable name and a word, shows the word in the instructions, and embeds an escaped copy in the
 * generated checks. Like the char lesson, it uses the MethodBody shape and captures the chosen
 * local. The test text then compares the captured value's type and content with the picked word.
 */
using SyleZa.Business.Domain;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier01_Foundations;

/// <summary>
/// Text with <c>string</c>, e.g. <c>string name = "Alex";</c>
/// </summary>
public sealed class Lesson107_VarString : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 107,
        Title: "String Variable",
        Description: "Text lives in string variables — names, cities, messages. Wrap your words in double quotes and store them for later.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 106 },
        Tags: new[] { "variables", "string" },
        EstimatedMinutes: 5,
        Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var names = new[] { "firstName", "city", "title", "message", "label" };
        var chosen = Pick(rng, names);
        // The word and the name are picked by separate calls, so any of the five names can pair
        // with any of the seven words.
        var words = new[] { "Amara", "Nairobi", "Explorer", "Ready", "Journey", "Wanderer", "Summit" };
        var w = Pick(rng, words);
        // The escaped form is what goes inside the generated test's string literal and messages.
        // The raw w appears in the instructions and the dictionary, so the two must stay derived
        // from the same pick.
        var escaped = EscapeCs(w);
        var instructions = new[]
        {
            "A **string** is text — words, names, sentences. In C# you wrap strings in **double quotes** `\"like this\"`.",
            $"Declare a variable named `{chosen}`.",
            "Its type must be `string`.",
            $"Assign it the text `\"{w}\"`."
        };
        var hints = new[]
        {
            "Strings use double quotes; chars use single quotes — that's the main difference.",
            "The value goes on the right of `=` inside the quotes.",
            "Skeleton: `string ___ = \"___\";` — copy the exact text from the instructions."
        };
        var starter = "// string = text in double quotes.\n";
        var snippet = LookupLocalSnippet(chosen);
        // The value check uses ordinal string ==, so case and spacing must match exactly, and
        // "amara" fails when "Amara" was picked. A non-string or null value fails the is-pattern.
        // Because C# concatenation treats null as empty, a null value is reported as got ''.
        var body = WrapTestBodyForLocals($@"{snippet}
if (actualType == typeof(string))
{{
    results.Add(""PASS: {chosen} is of type string"");
}}
else
{{
    results.Add(""FAIL: {chosen} should be string but was "" + actualType.Name);
}}
if (actualValue is string sv && sv == ""{escaped}"")
{{
    results.Add(""PASS: {chosen} equals '{escaped}'"");
}}
else
{{
    results.Add(""FAIL: {chosen} expected '{escaped}' but got '"" + actualValue + ""'"");
}}");
        // The dictionary stores w, the unescaped word, as "value" together with the chosen name.
        // CapturedLocals lists only that name, which is the local the generated checks expect.
        return new BuiltAttempt(
            instructions,
            hints,
            starter,
            body,
            new Dictionary<string, object> { ["name"] = chosen, ["value"] = w },
            CapturedLocals: new[] { chosen });
    }
}
