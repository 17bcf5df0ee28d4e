/*
 * Defines four sealed lesson strategies for the patterns tier, each pairing fixed metadata with a
 * BuildAttempt that assembles hints, code nudges, a starter snippet and a test script. The test
 * scripts are C# source held in strings and passed through WrapTestBody. Each script finds the
 * learner's members on `Solution` by reflection, invokes them, and adds one PASS or FAIL line per
 * check to `results`. Only the records lesson draws from the Random it is given: it bakes the
 * drawn age into the test text and echoes it in the probe dictionary. The other three ignore rng
 * and pass an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier13_Patterns
{
    /// <summary>
    /// Tier 13: pattern matching and ergonomic immutability — early-reader-friendly explanations.
    /// </summary>

    public sealed class Lesson1300_SwitchPatterns : LessonStrategyBase
    {
        /// <summary>
        /// Built once by the property initializer, so every read returns the same metadata object.
        /// Lessons 1301 and 1303 name this Id 1300 in their Prerequisites.
        /// </summary>
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1300,
                Title: "Switch Expression with Patterns",
                Description: "Switch expressions can inspect an object's real type at runtime — smarter than a pile of if-checks.",
                Category: LessonCategory.Patterns,
                Difficulty: 4,
                Prerequisites: new[] { 304 },
                Tags: new[] { "patterns", "switch" },
                EstimatedMinutes: 8);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Hints move from the idea of routing by runtime type to the exact signature and
            // return strings. The expected strings in the test below must stay in step with this
            // wording.
            var hints = new[]
            {
                "You receive `object` — it might be an int, string, bool, or something else. A switch expression routes by **runtime type**.",
                "Write `public string Describe(object value)`.",
                "Return `\"int \" + value` for int, `\"string \" + value` for string, `\"bool \" + value` for bool, `\"unknown\"` otherwise.",
                "Use a switch **expression** with type patterns (not if/else chains).",
            };
            var code = new[]
            {
                "Shape: `return value switch { ___ => ___, _ => \"unknown\" };`",
                "Type pattern arm: `int i => $\"int {i}\"` — the name after the type captures the value.",
                "Add arms for `string` and `bool` the same way; `_` catches everything else.",
            };

            // The starter compiles as given and already returns "unknown" through the discard arm.
            // Until the learner adds the type arms, only the 3.14 probe passes.
            const string starter =
                "public string Describe(object value)\n{\n" +
                "    return value switch\n    {\n" +
                "        // type patterns: int i => ..., string s => ..., bool b => ...\n" +
                "        _ => \"unknown\",\n" +
                "    };\n" +
                "}";

            // The body uses `results`, `s` and `Solution` without declaring them, so it relies on
            // WrapTestBody to place it where those names exist. Each probe boxes its input as
            // object, so the learner's type arms see the runtime type. For example, true is
            // formatted through bool.ToString, which gives "True", hence the expected "bool True".
            // The double 3.14 matches no typed arm and exercises the discard.
            var tests = WrapTestBody(
                "var method = typeof(Solution).GetMethod(\"Describe\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'Describe' not found\"); return results.ToArray(); }\n" +
                "(object input, string expected)[] probes = {\n" +
                "    (42, \"int 42\"),\n" +
                "    (\"hi\", \"string hi\"),\n" +
                "    (true, \"bool True\"),\n" +
                "    (false, \"bool False\"),\n" +
                "    (3.14, \"unknown\"),\n" +
                "};\n" +
                "foreach (var (inp, exp) in probes)\n" +
                "{\n" +
                "    var actual = method.Invoke(s, new object[] { inp }) as string;\n" +
                "    if (actual == exp) results.Add(\"PASS: Describe(\" + inp + \") == '\" + exp + \"'\");\n" +
                "    else results.Add(\"FAIL: Describe(\" + inp + \") expected '\" + exp + \"' got '\" + actual + \"'\");\n" +
                "}");

            // No random values are used, so the probe dictionary is empty.
            return new BuiltAttempt(hints, code, starter, tests, new Dictionary<string, object>());
        }
    }

    public sealed class Lesson1301_IsPropertyPattern : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1301,
                Title: "is Type + Property Patterns",
                Description: "The `is` keyword can match both type and property values in one clean test — no casting required.",
                Category: LessonCategory.Patterns,
                Difficulty: 4,
                Prerequisites: new[] { 1300 },
                Tags: new[] { "patterns", "is" },
                EstimatedMinutes: 8);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var hints = new[]
            {
                "Pattern matching can check **properties** at the same time as the type — one expression, no manual cast.",
                "Create `public class Point` with `public int X` and `public int Y`.",
                "Write `public bool IsOrigin(object value)` — true only when `value` is a `Point` at (0, 0).",
                "Use an `is` property pattern; everything else returns false.",
            };
            var code = new[]
            {
                "Single expression: `return value is Point { X: ___, Y: ___ };`",
                "Both coordinates must match zero for the origin.",
                "If it's not a `Point`, or either coordinate isn't zero, the pattern fails and you get false.",
            };

            // The tests look Point up with GetNestedType on Solution, so the learner's Point has
            // to end up nested in Solution. X needs a public setter because the test assigns it
            // through reflection.
            const string starter =
                "public class Point\n{\n    public int X { get; set; }\n    public int Y { get; set; }\n}\n\n" +
                "public bool IsOrigin(object value)\n{\n" +
                "    // is + { X: ..., Y: ... } checks type and properties together\n" +
                "    return false;\n" +
                "}";

            // Both points come from Activator.CreateInstance, so Point needs a public
            // parameterless constructor and both start at (0, 0). Only offset then gets X = 5.
            // Because of the `?.`, a missing X property leaves offset at the origin, so the offset
            // check fails instead of throwing. Each check also requires the returned object to be
            // a bool, so a null or non-bool result counts as FAIL.
            var tests = WrapTestBody(
                "var pointType = typeof(Solution).GetNestedType(\"Point\");\n" +
                "if (pointType == null) { results.Add(\"FAIL: class 'Point' not found\"); return results.ToArray(); }\n" +
                "var method = typeof(Solution).GetMethod(\"IsOrigin\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'IsOrigin' not found\"); return results.ToArray(); }\n" +
                "var origin = Activator.CreateInstance(pointType);\n" +
                "var offset = Activator.CreateInstance(pointType);\n" +
                "pointType.GetProperty(\"X\")?.SetValue(offset, 5);\n" +
                "if (method.Invoke(s, new object?[] { origin }) is bool a && a) results.Add(\"PASS: IsOrigin(origin) == true\");\n" +
                "else results.Add(\"FAIL: IsOrigin(origin) expected true\");\n" +
                "if (method.Invoke(s, new object?[] { offset }) is bool b && !b) results.Add(\"PASS: IsOrigin(offset) == false\");\n" +
                "else results.Add(\"FAIL: IsOrigin(offset) expected false\");\n" +
                "if (method.Invoke(s, new object?[] { \"not a point\" }) is bool c && !c) results.Add(\"PASS: IsOrigin(string) == false\");\n" +
                "else results.Add(\"FAIL: IsOrigin(string) expected false\");");

            return new BuiltAttempt(hints, code, starter, tests, new Dictionary<string, object>());
        }
    }

    public sealed class Lesson1302_Records : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1302,
                Title: "Record Types + with Expressions",
                Description: "Records bundle data cleanly, and `with` lets you copy-and-tweak without mutating the original.",
                Category: LessonCategory.Patterns,
                Difficulty: 4,
                Prerequisites: new[] { 701 },
                Tags: new[] { "records", "immutability" },
                EstimatedMinutes: 9);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var hints = new[]
            {
                "Records are compact data holders — perfect for things like a person's name and age.",
                "Declare `public record Person(string Name, int Age)`.",
                "Write `public Person Birthday(Person p)` that returns a **copy** of `p` with `Age` increased by 1.",
                "Use a `with` expression — the original `p` stays unchanged.",
            };
            var code = new[]
            {
                "`with` copies the record and lets you override specific properties: `p with { Age = ___ }`.",
                "Only change `Age` — `Name` carries over automatically.",
                "Return the new record; don't modify `p` in place.",
            };

            // The starter returns p unchanged, so the Name check already passes. Only the Age
            // check fails until the with expression is written.
            const string starter =
                "public record Person(string Name, int Age);\n\n" +
                "public Person Birthday(Person p)\n{\n" +
                "    // with = non-destructive copy with tweaks\n" +
                "    return p;\n" +
                "}";

            // Next's upper bound is exclusive, so startAge is 7 to 69 and the expected age is 8 to
            // 70.
            int startAge = rng.Next(7, 70);
            // The interpolated lines double their braces so the emitted source keeps literal ones.
            // With startAge 30, the constructor line becomes `var original = ctor.Invoke(new
            // object[] { "Ada", 30 });` and the age check expects 31. GetConstructor(string, int)
            // matches the positional record's primary constructor, so a Person declared with other
            // parameter types fails here.
            var tests = WrapTestBody(
                "var personType = typeof(Solution).GetNestedType(\"Person\");\n" +
                "if (personType == null) { results.Add(\"FAIL: record 'Person' not found\"); return results.ToArray(); }\n" +
                "var ctor = personType.GetConstructor(new Type[] { typeof(string), typeof(int) });\n" +
                "if (ctor == null) { results.Add(\"FAIL: Person(string, int) ctor not found\"); return results.ToArray(); }\n" +
                $"var original = ctor.Invoke(new object[] {{ \"Ada\", {startAge} }});\n" +
                "var method = typeof(Solution).GetMethod(\"Birthday\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'Birthday' not found\"); return results.ToArray(); }\n" +
                "var after = method.Invoke(s, new object[] { original });\n" +
                "var name = personType.GetProperty(\"Name\")?.GetValue(after);\n" +
                "var age = personType.GetProperty(\"Age\")?.GetValue(after);\n" +
                "if (name as string == \"Ada\") results.Add(\"PASS: Name preserved\");\n" +
                "else results.Add(\"FAIL: Name expected 'Ada' got '\" + name + \"'\");\n" +
                $"if (age is int iv && iv == {startAge + 1}) results.Add(\"PASS: Age incremented to {startAge + 1}\");\n" +
                $"else results.Add(\"FAIL: Age expected {startAge + 1} got \" + age);");

            // Records the drawn age under "startAge" alongside the generated test.
            var probe = new Dictionary<string, object> { ["startAge"] = startAge };
            return new BuiltAttempt(hints, code, starter, tests, probe);
        }
    }

    public sealed class Lesson1303_ListPatterns : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new(
                Id: 1303,
                Title: "List Patterns",
                Description: "List patterns let you describe an array's shape — empty, one item, a pair, or first-and-last — right inside a switch.",
                Category: LessonCategory.Patterns,
                Difficulty: 4,
                Prerequisites: new[] { 1300 },
                Tags: new[] { "patterns", "list-patterns", "csharp-11", "modern" },
                EstimatedMinutes: 8);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Arm order matters in the learner's switch. Because `..` can match zero elements,
            // `[var first, .., var last]` also matches two-element arrays, so the pair arm has to
            // come before it to produce "pair:". The empty and single arms are narrower still and
            // are listed first.
            var hints = new[]
            {
                "Instead of checking `.Length`, list patterns describe an array's **shape** directly in a switch.",
                "Write `public string Describe(int[] xs)` using one switch expression with list patterns:",
                "  `[]` → `\"empty\"`",
                "  `[var only]` → `$\"single:{only}\"`",
                "  `[var first, var second]` → `$\"pair:{first},{second}\"`",
                "  `[var first, .., var last]` → `$\"ends:{first},{last}\"` (3+ elements)",
                "No if/else or `.Length` — list patterns only.",
            };
            var code = new[]
            {
                "Start: `return xs switch { [] => ___, ... };`",
                "One element: `[var x] => $\"single:{x}\"` — `var` captures the value.",
                "Three or more: `[var f, .., var l]` — `..` means \"anything in the middle.\"",
            };

            // The starter returns an empty string, which matches no expected value, so every probe
            // fails until the switch is written.
            const string starter =
                "public string Describe(int[] xs)\n{\n" +
                "    // [] , [x] , [a,b] , [first, .., last] — shape, not length checks\n" +
                "    return \"\";\n" +
                "}";

            // The probes cover each shape, with lengths 3 and 5 both landing on the ends arm. The
            // label joins the input with commas inside brackets, so {3, 8} prints as "[3,8]" and
            // the empty array as "[]".
            var tests = WrapTestBody(
                "var method = typeof(Solution).GetMethod(\"Describe\");\n" +
                "if (method == null) { results.Add(\"FAIL: method 'Describe' not found\"); return results.ToArray(); }\n\n" +
                "(int[] input, string expected)[] probes = {\n" +
                "    (new int[] {}, \"empty\"),\n" +
                "    (new int[] { 7 }, \"single:7\"),\n" +
                "    (new int[] { 3, 8 }, \"pair:3,8\"),\n" +
                "    (new int[] { 1, 2, 3 }, \"ends:1,3\"),\n" +
                "    (new int[] { 4, 5, 6, 7, 8 }, \"ends:4,8\"),\n" +
                "    (new int[] { 9 }, \"single:9\"),\n" +
                "};\n\n" +
                "foreach (var (input, expected) in probes)\n" +
                "{\n" +
                "    var actual = method.Invoke(s, new object[] { input }) as string;\n" +
                "    var label = \"[\" + string.Join(\",\", input) + \"]\";\n" +
                "    if (actual == expected) results.Add(\"PASS: Describe(\" + label + \") == '\" + expected + \"'\");\n" +
                "    else results.Add(\"FAIL: Describe(\" + label + \") expected '\" + expected + \"' but got '\" + actual + \"'\");\n" +
                "}");

            // Passes a fresh array holding the same three code hints in the same order. The empty
            // dictionary again reflects that rng is unused.
            return new BuiltAttempt(
                hints,
                new[] { code[0], code[1], code[2] },
                starter,
                tests,
                new Dictionary<string, object>());
        }
    }
}
