/*
 * Defines three lessons on null handling, each returning a BuiltAttempt of hints, code nudges,
 * starter text and a test script. Each script reflects over `Solution`, invokes one learner method
 * with null and non-null inputs, and records PASS or FAIL lines in `results`. Null inputs are
 * passed through `new object?[] { null }`, which reflection hands to the method as a null
 * argument. Only the first lesson uses rng, drawing one number that is written into the test text
 * and stored in the probe dictionary.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier14_Nullability
{
    /// <summary>
    /// Tier 14: nullability basics — optional numbers, safe member access, nullable references.
    /// </summary>

    public sealed class Lesson1400_NullableValueTypes : LessonStrategyBase
    {
        /// <summary>
        /// Difficulty 3 and prerequisite 103 place this ahead of the other two lessons here, which
        /// chain 1400 → 1401 → 1402.
        /// </summary>
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1400,
                Title: "Nullable Value Types",
                Description: "Sometimes a number is unknown — `int?` lets you represent \"no answer yet\" without crashing your program.",
                Category: LessonCategory.Nullability,
                Difficulty: 3,
                Prerequisites: new[] { 103 },
                Tags: new[] { "nullable", "value-types" },
                EstimatedMinutes: 6);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var hints = new[]
            {
                "Before handling null, **check** for it — `int?` means \"maybe an int, maybe nothing.\"",
                "Write `public string AgeLabel(int? age)`.",
                "If `age` is null, return `\"unknown\"`. Otherwise return the number as a string.",
            };
            var code = new[]
            {
                "`int?` is shorthand for `Nullable<int>` — value types that can be empty.",
                "Test with `age is null` or `!age.HasValue` before reading a value.",
                "When present, use `age.Value` or pattern `age is int v` to get the actual number.",
            };

            // The starter returns an empty string, so both checks fail until the learner adds the
            // null branch and the number formatting.
            const string starter =
                "public string AgeLabel(int? age)\n{\n" +
                "    // check for null first, then format the value\n" +
                "    return \"\";\n" +
                "}";

            // Drawn from 1 to 99, since Next's upper bound is exclusive. The value is written as a
            // literal into the test. With probe 42, the test passes 42 boxed as int, which
            // reflection accepts for the int? parameter, and expects the string "42".
            int probe = rng.Next(1, 100);
            // The null case is checked separately from the number. Returning the number's text for
            // both cases, or "unknown" for both, still leaves one FAIL.
            var tests = WrapTestBody(
                "var method = typeof(Solution).GetMethod(\"AgeLabel\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'AgeLabel' not found\"); return results.ToArray(); }\n" +
                "var nullActual = method.Invoke(s, new object?[] { null }) as string;\n" +
                "if (nullActual == \"unknown\") results.Add(\"PASS: AgeLabel(null) == 'unknown'\");\n" +
                "else results.Add(\"FAIL: AgeLabel(null) expected 'unknown' got '\" + nullActual + \"'\");\n" +
                $"var numActual = method.Invoke(s, new object?[] {{ {probe} }}) as string;\n" +
                $"if (numActual == \"{probe}\") results.Add(\"PASS: AgeLabel({probe}) == '{probe}'\");\n" +
                $"else results.Add(\"FAIL: AgeLabel({probe}) expected '{probe}' got '\" + numActual + \"'\");");

            // Records the drawn number under "probe" alongside the generated test.
            var probeDict = new Dictionary<string, object> { ["probe"] = probe };
            return new BuiltAttempt(hints, code, starter, tests, probeDict);
        }
    }

    public sealed class Lesson1401_NullCoalescing : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1401,
                Title: "?. and ?? Operators",
                Description: "`?.` and `??` are your safety net — reach through nullable references without fear of a null crash.",
                Category: LessonCategory.Nullability,
                Difficulty: 3,
                Prerequisites: new[] { 1400 },
                Tags: new[] { "null-coalescing", "null-conditional" },
                EstimatedMinutes: 7);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The hints ask for `?.` and `??` in one return, but the tests only check results, so
            // any body that yields the same lengths passes.
            var hints = new[]
            {
                "A `string?` might be null — calling `.Length` blindly would crash. Two operators fix that in one line.",
                "Write `public int SafeLength(string? text)`.",
                "Return the length when text exists; return `0` when it's null.",
                "Use `?.` and `??` together in a single return expression.",
            };
            var code = new[]
            {
                "`?.` short-circuits: `text?.Length` is null when `text` is null — no exception.",
                "That gives you `int?` — use `??` to supply a fallback: `___ ?? ___`.",
                "Put it all in one return — no if/else needed.",
            };

            // The starter returns 0, which already passes the empty and null probes; only "hello"
            // and "C#" fail at first.
            const string starter =
                "public int SafeLength(string? text)\n{\n" +
                "    // ?. safely reaches through; ?? supplies the default\n" +
                "    return 0;\n" +
                "}";

            // The empty string and null both expect 0, but they reach it differently. "" has a
            // real Length of 0, while null must be stopped by `?.` before Length is read. Labels
            // print null as the word "null" through `??`, and `actual is int v` requires a boxed
            // int result.
            var tests = WrapTestBody(
                "var method = typeof(Solution).GetMethod(\"SafeLength\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'SafeLength' not found\"); return results.ToArray(); }\n" +
                "(string? input, int exp)[] probes = {\n" +
                "    (\"hello\", 5),\n" +
                "    (\"\", 0),\n" +
                "    (null, 0),\n" +
                "    (\"C#\", 2),\n" +
                "};\n" +
                "foreach (var (t, exp) in probes)\n" +
                "{\n" +
                "    var actual = method.Invoke(s, new object?[] { t });\n" +
                "    if (actual is int v && v == exp) results.Add(\"PASS: SafeLength('\" + (t ?? \"null\") + \"') == \" + exp);\n" +
                "    else results.Add(\"FAIL: SafeLength('\" + (t ?? \"null\") + \"') expected \" + exp + \" got \" + actual);\n" +
                "}");

            return new BuiltAttempt(hints, code, starter, tests, new Dictionary<string, object>());
        }
    }

    public sealed class Lesson1402_NullableReferenceTypes : LessonStrategyBase
    {
        /// <summary>
        /// Lists 1401 as its prerequisite, completing the chain of three nullability lessons.
        /// </summary>
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1402,
                Title: "Nullable Reference Types",
                Description: "`string?` warns you that null is possible — check before you use it, just like nullable value types.",
                Category: LessonCategory.Nullability,
                Difficulty: 4,
                Prerequisites: new[] { 1401 },
                Tags: new[] { "nullable", "reference-types" },
                EstimatedMinutes: 7);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var hints = new[]
            {
                "Reference types can be null too — `string?` tells the compiler (and you) to check first.",
                "Write `public string Greeting(string? name)`.",
                "If `name` is null or whitespace → `\"Hello, stranger!\"`.",
                "Otherwise → `$\"Hello, {name.Trim()}!\"`",
            };
            var code = new[]
            {
                "One guard handles null, empty, and spaces: `string.IsNullOrWhiteSpace(___)`.",
                "Only call `.Trim()` **after** you know the string has real content.",
                "The `?` on `string?` doesn't change runtime behavior — it's a reminder to handle null.",
            };

            // The starter returns an empty string, so every probe fails at first.
            const string starter =
                "public string Greeting(string? name)\n{\n" +
                "    // is name null or blank? handle that before Trim()\n" +
                "    return \"\";\n" +
                "}";

            // Null, empty and whitespace-only inputs all expect the stranger greeting, so a plain
            // null check is not enough. "  Grace  " expects "Hello, Grace!", which requires
            // trimming the name.
            var tests = WrapTestBody(
                "var method = typeof(Solution).GetMethod(\"Greeting\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'Greeting' not found\"); return results.ToArray(); }\n" +
                "(string? input, string exp)[] probes = {\n" +
                "    (null, \"Hello, stranger!\"),\n" +
                "    (\"\", \"Hello, stranger!\"),\n" +
                "    (\"   \", \"Hello, stranger!\"),\n" +
                "    (\"Ada\", \"Hello, Ada!\"),\n" +
                "    (\"  Grace  \", \"Hello, Grace!\"),\n" +
                "};\n" +
                "foreach (var (t, exp) in probes)\n" +
                "{\n" +
                "    var actual = method.Invoke(s, new object?[] { t }) as string;\n" +
                "    if (actual == exp) results.Add(\"PASS: Greeting('\" + (t ?? \"null\") + \"') == '\" + exp + \"'\");\n" +
                "    else results.Add(\"FAIL: Greeting('\" + (t ?? \"null\") + \"') expected '\" + exp + \"' got '\" + actual + \"'\");\n" +
                "}");

            // No random values are drawn, so the probe dictionary is empty.
            return new BuiltAttempt(hints, code, starter, tests, new Dictionary<string, object>());
        }
    }
}
