/*
 * Builds the raw-string-literal lesson around one randomized JSON-shaped fragment. A picked name
 * and place are assembled into a four-line string with \n separators and two-space indentation.
 * That same string drives the goal lines shown to the learner, the escaped literal embedded in the
 * generated test, and the parameters. The test calls ProfileJson by reflection and requires an
 * exact character match, printing both strings on failure.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier06_Strings;

/// <summary>
/// Modern raw string literals (<c>"""</c>) embed multi-line text without
/// <c>\n</c> and <c>\"</c> escapes. Pairs with the existing string lessons
/// (Substring, Split/Join, StringBuilder) — once you can read a string,
/// the next move for real-world software is to *write* one that includes
/// quotes, braces, or multiple lines without escape soup. This is the
/// idiomatic way modern C# projects embed JSON snippets, SQL, regex, or
/// templated output.
/// </summary>
public sealed class Lesson605_RawStringLiterals : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 605,
        Title: "Raw String Literals (\"\"\")",
        Description: "JSON and multiline text are painful with escaped quotes. Raw string literals (`\"\"\"`) let you paste real structure — the modern way to embed config and messages.",
        Category: LessonCategory.Strings,
        Difficulty: 2,
        Prerequisites: new[] { 604 },
        Tags: new[] { "strings", "csharp-11", "modern", "raw-string" },
        EstimatedMinutes: 6);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var name = Pick(rng, CommonPersonNames);
        var place = Pick(rng, CommonPlaces);

        // With name Sam and place Paris the result is four lines joined by \n with no trailing
        // newline: {, then two spaces and "name": "Sam" with a trailing comma, then two spaces and
        // "city": "Paris", then }.
        var expected = "{\n  \"name\": \"" + name + "\",\n  \"city\": \"" + place + "\"\n}";
        // The test source places this text between ordinary double quotes, so it goes through
        // EscapeCs first. The unescaped form is what goes into the parameters.
        var escapedExpected = EscapeCs(expected);

        // The goal spells out each line separately, with the two-space indent kept inside the
        // backticks, so the learner sees exactly the content the test expects.
        var goals = new[]
        {
            "Raw literals use triple quotes so quotes and newlines inside need no `\\\"` or `\\n` escapes.",
            "Write a public method `public string ProfileJson()` that returns this exact 4-line string (a JSON-shaped fragment with the embedded values for this attempt):",
            "  Line 1: `{`",
            "  Line 2: `  \"name\": \"" + name + "\",`",
            "  Line 3: `  \"city\": \"" + place + "\"`",
            "  Line 4: `}`",
            "Use a **raw string literal** (`\"\"\"...\"\"\"`) — three or more double quotes open and close it, and the content needs no `\\\"` escapes for embedded quotes and no `\\n` for newlines.",
        };

        var hints = new[]
        {
            "Open and close with three double quotes on their own lines: `\"\"\"` then content then `\"\"\"`. The opening and closing quotes are *separate* lines from the content.",
            "Indentation is significant — but not in the way you'd think. The compiler measures the whitespace before the **closing** `\"\"\"`, then strips that much from every content line. So you can indent the whole literal nicely without that indentation appearing in the result.",
            "Need to embed three quotes inside the string itself? Open with **four** (or more) and close with the same number — the count just has to be greater than the longest run of quotes inside.",
        };

        // Four quotes open and close the starter because its comment contains a run of three
        // quotes, which would otherwise end the literal.
        const string starter = """"
public string ProfileJson()
{
    // return a raw string literal (""")
    return "";
}
"""";

        // The comparison is ordinal string equality, so spaces, line separators and the absent
        // final newline must all match exactly. A null result is shown as <null> in the failure
        // message.
        var tests = WrapTestBody($$"""
var method = typeof(Solution).GetMethod("ProfileJson");
if (method == null) { results.Add("FAIL: method 'ProfileJson' not found"); return results.ToArray(); }
var actual = method.Invoke(s, null) as string;
var expected = "{{escapedExpected}}";
if (actual == expected)
{
    results.Add("PASS: ProfileJson returned the expected 4-line JSON");
}
else
{
    results.Add("FAIL: expected:\n" + expected + "\nbut got:\n" + (actual ?? "<null>"));
}
""");

        var parameters = new Dictionary<string, object?>
        {
            ["name"] = name,
            ["place"] = place,
            ["expected"] = expected,
        };

        return new BuiltAttempt(goals, hints, starter, tests, parameters);
    }
}
