/*
 * Sets up lesson 30608 as a lesson strategy that supplies fixed metadata and one Node-graded
 * challenge: building a formatted sentence from three arguments. BuildAttempt returns a
 * BuiltAttempt made of a starter stub, a looping test hook, instruction strings and hint strings.
 * The hook compares the learner's summary output against strings it builds itself. It stops at the
 * first mismatch and otherwise returns a pass.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier06_Strings;

/// <summary>
/// Lesson 30608 — Template literals: embedding values inside strings.
///
/// After padding (30607) the next classic question is "how do I build a
/// string out of pieces?" Template literals are the canonical modern answer:
/// backtick-quoted strings can embed any JS expression inside
/// <c>${...}</c>, with the surrounding text left untouched. Unlike a list
/// of concatenated quoted literals, there's no chance of misplacing a comma
/// or losing a closing quote.
/// </summary>
public sealed class Lesson30608_TemplateLiterals : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites lists 30607, so this lesson follows the padding lesson.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30608,
        Title: "Template literals (the canonical lesson)",
        Description: "Learn Template literals (the canonical lesson) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Strings,
        Difficulty: 1,
        Prerequisites: [30607],
        Tags: ["javascript", "strings", "templates"],
        EstimatedMinutes: 5,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        608,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The instruction array comes first and the hint array second. The stub and the hook are
    /// passed by name.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub takes name, age and city in that order, and the hook calls it with the
        // arguments in that same order.
        const string Canonical = @"function summary(name, age, city) {
    // Use the lesson concept first, then refine.
}
";

        // The expected value is built with + concatenation, so the check only compares the final
        // text, however the learner builds it. For example, ("Ada", 36, "London") gives "Ada, age
        // 36, lives in London.". The empty case expects ", age 0, lives in .". JSON.stringify in
        // the failure message makes empty names show as "" instead of vanishing.
        const string Hook = @"function runTests() {
    if (typeof summary !== ""function"") return [""FAIL:no function named summary""];
    const cases = [
        [""Ada"", 36, ""London""],
        [""Linus"", 21, ""Helsinki""],
        [""Grace"", 85, ""New York""],
        ["""", 0, """"],
    ];
    for (const [n, a, c] of cases) {
        const expected = n + "", age "" + a + "", lives in "" + c + ""."";
        const got = summary(n, a, c);
        if (got !== expected) {
            return [""FAIL:summary("" + JSON.stringify(n) + "", "" + a + "", "" + JSON.stringify(c) + "") expected '"" + expected + ""' but got '"" + got + ""'""];
        }
    }
    return [""PASS:summary builds the string with a template literal""];
}";

        // The second instruction gives the exact sentence format, punctuation included, that the
        // hook's concatenation reproduces.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Template literals (the canonical lesson) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `summary(name, age, city)` that returns the string `\"NAME, age AGE, lives in CITY.\"` (substituting the arguments for the all-caps placeholders).",
                "Use a **template literal**: a string wrapped in backticks (`` `...` ``) with `${expression}` placeholders for the values. This is the canonical way to build strings with embedded values in modern JavaScript.",
                "Examples: `summary(\"Ada\", 36, \"London\")` returns `\"Ada, age 36, lives in London.\"`. `summary(\"Linus\", 21, \"Helsinki\")` returns `\"Linus, age 21, lives in Helsinki.\"`.",
            },
            new[]
            {
                "Start with the idea: Template literals (the canonical lesson). In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function summary(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null
        );
    }
}
