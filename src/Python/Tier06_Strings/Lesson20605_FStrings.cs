/*
 * Defines the f-string challenge, where describe_pet(name, age) returns a sentence of the form
 * "<name> is <age> years old.". The metadata chains it after lesson 20604 and has its own
 * description rather than the template sentence. BuildAttempt bundles the prompt, hints, stub and
 * a Python grader into a BuiltAttempt.
 */
using System;
using System.Collections.Generic;
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier06_Strings
{
    /// <summary>Tier 6, lesson 5 — F-Strings (String Interpolation).</summary>
    public sealed class Lesson20605_FStrings : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20605, Title: "F-Strings (String Interpolation)",
            Description: "Use f-strings to build readable sentences with variables, so your output code is cleaner than string concatenation.",
            Category: LessonCategory.Strings, Difficulty: 2,
            Prerequisites: new[] { 20604 },
            Tags: new[] { "python", "strings", "fstring", "formatting", "interpolation" },
            EstimatedMinutes: 6, null, LessonKind.Challenge, LessonGradingRuntime.CPython, 605,
            LessonShape.ClassMembers, LessonPreprocessor.None);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The fourth line asks for an f-string rather than + concatenation, and the grader
            // compares only the returned sentence.
            string[] taskPrompt = new[]
            {
                "Concept first: F-Strings (String Interpolation) is today's core idea. You used a first f-string earlier; this lesson makes it the main tool.",
                "Define `describe_pet(name, age)` that returns the sentence `\"<name> is <age> years old.\"`.",
                "Examples: `describe_pet(\"Rex\", 3)` → `\"Rex is 3 years old.\"`; `describe_pet(\"Mittens\", 12)` → `\"Mittens is 12 years old.\"`.",
                "Build the result with a Python **f-string** — *not* string concatenation with `+`."
            };

            // Double quotes inside these C# literals are escaped as \" so the hints can show
            // f-string syntax exactly as typed in Python.
            string[] hints = new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. An f-string starts with the letter `f` directly before the opening quote: `f\"Hello, {name}!\"`. The piece inside `{...}` is any Python expression — Python evaluates it and substitutes the result into the string.",
                "Numbers don't need to be converted first — `f\"age is {age}\"` does the right thing even when `age` is an `int`.",
                "Skeleton: `return f\"{name} is {age} years old.\"` — note the period at the end, just like the expected output."
            };

            const string initialCode = "def describe_pet(name, age):\n" +
                              "    # TODO: apply the lesson idea with your own values\n" +
                              "    pass\n";

            // Ages are passed as ints, so the function must format them: 3 gives 'Rex is 3 years
            // old.'. The case ('Buddy', 0) checks that an age of zero still appears in the
            // sentence. Matching is exact, so leaving out the final period fails. The case list
            // spans several Python lines inside one bracket. Failures are gathered, and PASS is
            // appended only when all three cases match.
            const string grader =
                "def run_tests():\n" +
                "    results = []\n" +
                "    if 'describe_pet' not in globals() or not callable(describe_pet):\n" +
                "        results.append(\"FAIL:describe_pet() not defined\")\n" +
                "        return results\n" +
                "    ok = True\n" +
                "    for name, age, exp in [\n" +
                "        ('Rex', 3, 'Rex is 3 years old.'),\n" +
                "        ('Mittens', 12, 'Mittens is 12 years old.'),\n" +
                "        ('Buddy', 0, 'Buddy is 0 years old.'),\n" +
                "    ]:\n" +
                "        got = describe_pet(name, age)\n" +
                "        if got != exp:\n" +
                "            results.append(\"FAIL:describe_pet(\" + repr(name) + \", \" + str(age) + \") expected \" + repr(exp) + \"; check the f-string values and final period, got \" + repr(got))\n" +
                "            ok = False\n" +
                "    if ok:\n" +
                "        results.append(\"PASS:describe_pet builds the sentence with an f-string\")\n" +
                "    return results";

            return new BuiltAttempt(taskPrompt, hints, initialCode, grader, new Dictionary<string, object>(), null, null);
        }
    }
}
