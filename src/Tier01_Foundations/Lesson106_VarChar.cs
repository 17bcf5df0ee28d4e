/*
 * Builds a randomized Challenge in which the learner declares a char local. Each attempt picks a
 * variable name and a letter, then writes them into the instructions, the test source and the
 * parameter dictionary. Because the Shape is MethodBody and the chosen name is listed in
 * CapturedLocals, the learner types bare statements. The generated checks then read the captured
 * local through actualType and actualValue, which are declared neither here nor in the check text.
 */
using SyleZa.Business.Domain;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier01_Foundations;

/// <summary>
/// One character with <c>char</c>, e.g. <c>char grade = 'A';</c>
/// </summary>
public sealed class Lesson106_VarChar : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 106,
        Title: "Character Variable",
        Description: "Sometimes you only need one letter or symbol. char stores a single character — like a grade or an initial.",
        Category: LessonCategory.Variables,
        Difficulty: 1,
        Prerequisites: new[] { 105 },
        Tags: new[] { "variables", "char" },
        EstimatedMinutes: 5,
        Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // These five names feed both the instruction text and the lookup and capture of the local,
        // so a new entry must be a valid C# identifier.
        var names = new[] { "grade", "initial", "firstLetter", "separator", "symbol" };
        var chosen = Pick(rng, names);
        // The set holds 46 characters, the upper- and lower-case alphabet minus I, L and O. None
        // is a quote or a backslash, so '{c}' forms a valid char literal in the generated test
        // without escaping.
        const string letters = "ABCDEFGHJKMNPQRSTUVWXYZabcdefghjkmnpqrstuvwxyz";
        // rng.Next(46) returns an index from 0 to 45, so every character can be picked and none is
        // out of range. For example, 0 gives 'A' and 45 gives 'z'.
        var c = letters[rng.Next(letters.Length)];
        var instructions = new[]
        {
            "A **char** holds exactly one character — a letter, digit, or symbol wrapped in **single quotes** `'A'`.",
            $"Declare a variable named `{chosen}`.",
            "Its type must be `char`.",
            $"Assign it the character `'{c}'`."
        };
        var hints = new[]
        {
            "Single quotes `'...'` mean char; double quotes mean string — don't mix them up.",
            "Only one character goes between the quotes.",
            "Skeleton: `char ___ = '___';` — one letter inside the single quotes."
        };
        var starter = "// char = one character in single quotes.\n";
        // The test text is an interpolated verbatim string: {{ and }} emit literal braces and ""
        // emits a quote. For chosen "grade" and c 'Q', it emits cv == 'Q' and the message "PASS:
        // grade is 'Q'". The type check and value check each add their own result line. A non-char
        // value, including null, fails the is-pattern, so it produces two FAIL lines.
        // Concatenating a null actualValue prints nothing after "got ".
        var snippet = LookupLocalSnippet(chosen);
        var body = WrapTestBodyForLocals($@"{snippet}
if (actualType == typeof(char))
{{
    results.Add(""PASS: {chosen} is of type char"");
}}
else
{{
    results.Add(""FAIL: {chosen} should be char but was "" + actualType.Name);
}}
if (actualValue is char cv && cv == '{c}')
{{
    results.Add(""PASS: {chosen} is '{c}'"");
}}
else
{{
    results.Add(""FAIL: {chosen} expected '{c}' but got "" + actualValue);
}}");
        // The dictionary records the name and character chosen for this attempt. CapturedLocals
        // has the harness capture the same local name for the check to read.
        return new BuiltAttempt(
            instructions,
            hints,
            starter,
            body,
            new Dictionary<string, object> { ["name"] = chosen, ["value"] = c },
            CapturedLocals: new[] { chosen });
    }
}
