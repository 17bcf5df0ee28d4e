/*
 * Defines three control-flow lessons, each pairing fixed metadata with a BuildAttempt that draws
 * its lesson values from the given Random. BuildAttempt writes the brief, hints and starter
 * template around those values and bakes the same values into a test body passed to WrapTestBody.
 * That test body finds the learner's method on Solution by name through reflection, invokes it on
 * s for each probe, and appends one PASS or FAIL line per check to results. The drawn values are
 * also returned in the BuiltAttempt dictionary, so the brief, the tests and the recorded
 * parameters all come from one draw per attempt.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier03_ControlFlow
{
    // ---- Lesson 300: if ------------------------------------------------
    public sealed class Lesson300_IfStatement : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 300,
            Title: "If Statement",
            Description: "Programs branch when something is true or false. Your first `if` lets code pick different outcomes — the foundation for every decision ahead.",
            Category: LessonCategory.ControlFlow,
            Difficulty: 2,
            Prerequisites: new[] { 203 },
            Tags: new[] { "if", "control-flow" },
            EstimatedMinutes: 7,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RoslynCSharp,
            Shape: LessonShape.ClassMembers);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Random.Next excludes its upper bound, so threshold lies in 10..89. That keeps
            // threshold - 10 at 0 or above and threshold + 10 at 99 or below, and it keeps
            // threshold above the fixed probe 0.
            var threshold = rng.Next(10, 90);
            var brief = new[]
            {
                "From here you write methods inside the class (not just local statements) — same logic, new shape.",
                "An `if` checks a condition and runs one block when it's true, another when it's false.",
                "Write a public method: `public string Classify(int n)`",
                $"If `n` is greater than or equal to `{threshold}`, return the string `\"high\"`.",
                "Otherwise, return the string `\"low\"`.",
            };
            var hints = new[]
            {
                "Shape: `if (<condition>) { /* one branch */ } else { /* other branch */ }`. You can return from inside each block — no need for a temporary variable.",
                "The condition compares two `int`s with `>=` (greater than or equal); both values get evaluated and you get back a `bool`.",
                "When a branch only contains a single statement, C# lets you drop the braces — but starting with braces is the safer habit.",
            };

            // The starter compiles but returns an empty string, which matches no expected label,
            // so every probe fails until the learner fills in the branch.
            const string template = "public string Classify(int n)\n{\n    // if n meets the threshold, return one string; else the other\n    return \"\";\n}";

            // In this $$ raw string, double braces interpolate at build time and single braces
            // stay literal C#. The body relies on s, results and Solution being in scope where it
            // runs. With threshold 40 the probes become 30, 40, 50, 0, 100 and the expected labels
            // low, high, high, low, high. The probe equal to threshold separates >= from >.
            // Because threshold never exceeds 89, the ternary for the probe 100 always emits
            // "high".
            var tests = WrapTestBody(
                $$"""
                var method = typeof(Solution).GetMethod("Classify");
                if (method == null) { results.Add("FAIL: method 'Classify' not found"); return results.ToArray(); }
                int[] probes = { {{threshold - 10}}, {{threshold}}, {{threshold + 10}}, 0, 100 };
                string[] expected = { "low", "high", "high", "low", {{(100 >= threshold ? "\"high\"" : "\"low\"")}} };
                for (int i = 0; i < probes.Length; i++)
                {
                    var actual = method.Invoke(s, new object[] { probes[i] }) as string;
                    if (actual == expected[i]) results.Add("PASS: Classify(" + probes[i] + ") == \"" + expected[i] + "\"");
                    else results.Add("FAIL: Classify(" + probes[i] + ") expected \"" + expected[i] + "\" but got \"" + actual + "\"");
                }
                """);

            // Only threshold is recorded, because every probe and expected label is derived from
            // it.
            return new BuiltAttempt(brief, hints, template, tests, new Dictionary<string, object?> { ["threshold"] = threshold });
        }
    }

    // ---- Lesson 301: if / else -------------------------------------------
    public sealed class Lesson301_IfElse : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 301,
            Title: "If / Else",
            Description: "A plain `bool` is enough to branch — no comparison needed. You'll map true and false to different labels, a pattern you'll reuse everywhere.",
            Category: LessonCategory.ControlFlow,
            Difficulty: 2,
            Prerequisites: new[] { 300 },
            Tags: new[] { "if-else", "control-flow" },
            EstimatedMinutes: 6,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RoslynCSharp,
            Shape: LessonShape.ClassMembers);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The candidate lists for true and for false share no word, so the two checks expect
            // different strings and a method with swapped branches cannot pass both.
            var onTrue = Pick(rng, "open", "active", "granted");
            var onFalse = Pick(rng, "closed", "inactive", "denied");

            var brief = new[]
            {
                "`if` / `else` picks exactly one path when you already have a true/false value.",
                "Write a public method: `public string Describe(bool flag)`",
                $"If `flag` is `true`, return `\"{onTrue}\"`.",
                $"If `flag` is `false`, return `\"{onFalse}\"`.",
            };
            var hints = new[]
            {
                "Shape: `if (<bool expression>) { /* runs when true */ } else { /* runs when false */ }`. The `else` block is optional in general, but you'll want it here so both inputs return something.",
                "When the condition is already a `bool` (like the `flag` parameter), you can write `if (flag)` directly — no need for `if (flag == true)`.",
                "Either branch can `return` early — that's typically cleaner than assigning to a variable and returning at the end.",
            };

            const string template = "public string Describe(bool flag)\n{\n    // return one label when flag is true, the other when false\n    return \"\";\n}";

            // Both inputs are invoked before any check, and each result is judged separately, so
            // swapped branches produce two FAIL lines. The labels are pasted straight into C#
            // string literals, which works because none of the candidates contains a quote or a
            // backslash.
            var tests = WrapTestBody(
                $$"""
                var method = typeof(Solution).GetMethod("Describe");
                if (method == null) { results.Add("FAIL: method 'Describe' not found"); return results.ToArray(); }
                var t = method.Invoke(s, new object[] { true }) as string;
                var f = method.Invoke(s, new object[] { false }) as string;
                if (t == "{{onTrue}}") results.Add("PASS: Describe(true) == \"{{onTrue}}\"");
                else results.Add("FAIL: Describe(true) expected \"{{onTrue}}\" but got \"" + t + "\"");
                if (f == "{{onFalse}}") results.Add("PASS: Describe(false) == \"{{onFalse}}\"");
                else results.Add("FAIL: Describe(false) expected \"{{onFalse}}\" but got \"" + f + "\"");
                """);

            return new BuiltAttempt(brief, hints, template, tests, new Dictionary<string, object?> { ["trueLabel"] = onTrue, ["falseLabel"] = onFalse });
        }
    }

    // ---- Lesson 302: else-if chain (grading) -----------------------------
    public sealed class Lesson302_ElseIfChain : LessonStrategyBase
    {
        /// <summary>
        /// Prerequisites chain these lessons: 301 requires 300, and 302 requires 301.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 302,
            Title: "Else-If Chain: Letter Grade",
            Description: "When one test isn't enough, an else-if ladder checks conditions top to bottom. Letter grades are the classic example — and a skill you'll use for any tiered rules.",
            Category: LessonCategory.ControlFlow,
            Difficulty: 2,
            Prerequisites: new[] { 301 },
            Tags: new[] { "else-if", "control-flow" },
            EstimatedMinutes: 8,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RoslynCSharp,
            Shape: LessonShape.ClassMembers);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Each probe is drawn from inside one grade band (90..100, 80..89, 70..79, 60..69,
            // 0..59), so the fixed expected array A, B, C, D, F lines up with the probes index by
            // index. For example, a draw of 95, 83, 70, 64, 12 expects A, B, C, D, F. A draw can
            // land exactly on a band's lower edge, such as 70, which separates >= from >.
            var probes = new[] { rng.Next(90, 101), rng.Next(80, 90), rng.Next(70, 80), rng.Next(60, 70), rng.Next(0, 60) };
            var brief = new[]
            {
                "An else-if chain stops at the first true condition — check highest thresholds first.",
                "Write a public method: `public string LetterGrade(int score)`",
                "Return `\"A\"` if `score >= 90`, `\"B\"` if `score >= 80`, `\"C\"` if `score >= 70`, `\"D\"` if `score >= 60`, otherwise `\"F\"`.",
                "Each grade is a single uppercase letter as a `string`.",
            };
            var hints = new[]
            {
                "Each grade is a range: start at A (highest cutoff) and work down so a high score doesn't fall through to F.",
                "Use `if` / `else if` / `else` with `return` in each branch — one letter per score.",
                "Shape: `if (score >= ___) return \"A\"; else if (score >= ___) return \"B\";` … `else return \"F\";`",
            };

            const string template = "public string LetterGrade(int score)\n{\n    // else-if from 90 down to 60, then F\n    return \"\";\n}";

            // The five ints are joined with commas so they drop directly into the C# array
            // initializer inside the test body.
            var probeList = string.Join(", ", probes);
            var tests = WrapTestBody(
                $$"""
                var method = typeof(Solution).GetMethod("LetterGrade");
                if (method == null) { results.Add("FAIL: method 'LetterGrade' not found"); return results.ToArray(); }
                int[] probes = { {{probeList}} };
                string[] expected = { "A", "B", "C", "D", "F" };
                for (int i = 0; i < probes.Length; i++)
                {
                    var actual = method.Invoke(s, new object[] { probes[i] }) as string;
                    if (actual == expected[i]) results.Add("PASS: LetterGrade(" + probes[i] + ") == \"" + expected[i] + "\"");
                    else results.Add("FAIL: LetterGrade(" + probes[i] + ") expected \"" + expected[i] + "\" but got \"" + actual + "\"");
                }
                """);

            return new BuiltAttempt(brief, hints, template, tests, new Dictionary<string, object?> { ["probes"] = probes });
        }
    }
}
