/*
 * Defines lesson 705's metadata and builds an attempt that checks a learner's Ticket class for a
 * readonly Code field set by a Ticket(string) constructor. A random code is made here, embedded as
 * a string literal in the test and returned as the "code" parameter.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    // Tier 7 — Classes (properties & class-level concepts)
    public sealed class Lesson705_ReadonlyCtor : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 705,
            Title: "Readonly Field in Constructor",
            Description: "Some values should never change after setup — ticket codes, IDs. `readonly` fields can only be set in the constructor, giving you safe, write-once data.",
            Category: LessonCategory.Classes,
            Difficulty: 3,
            Prerequisites: [701],
            Tags: ["readonly", "immutability", "constructor"],
            EstimatedMinutes: 7,
            Runtime: LessonGradingRuntime.RoslynCSharp);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "`readonly` means assign once (in the constructor or at declaration), then never reassign.",
                "Declare a `public` `class` named `Ticket`.",
                "Add a `public` `readonly` `string` field named `Code`.",
                "Write a constructor `Ticket(string code)` that assigns `code` to the `Code` field.",
            };
            var hints = new[]
            {
                "The constructor parameter should copy into the `readonly` field — that's the one allowed assignment.",
                "Declare `public readonly string Code;` and a constructor taking `string code`.",
                "Shape: `public Ticket(string code) { Code = ___; }`",
            };

            var starterCode =
                "public class Ticket\n" +
                "{\n" +
                "    // define Code and the constructor\n" +
                "}";

            // Joins one of four words with a number from 100 to 998, e.g. "DELTA" and 417 give
            // "DELTA417"; only letters and digits appear, so the value sits in the generated
            // string literal without escaping.
            var probe = Pick(rng, new[] { "ALPHA", "BRAVO", "DELTA", "OMEGA" }) + rng.Next(100, 999);
            // IsInitOnly is the reflection flag for a readonly field; a non-readonly Code records
            // a FAIL but the run continues to the value check. GetConstructor matches only the
            // exact signature (string), so a constructor with other or extra parameters fails
            // here. The built Ticket's Code must equal the probe exactly, and the FAIL line shows
            // what was stored, with null printing as ''.
            var wrapped = WrapTestBody(
                $"var nested = typeof(Solution).GetNestedType(\"Ticket\");\n" +
                $"if (nested == null) {{ results.Add(\"FAIL: class 'Ticket' not found\"); return results.ToArray(); }}\n" +
                $"var field = nested.GetField(\"Code\");\n" +
                $"if (field == null) {{ results.Add(\"FAIL: field 'Code' not found\"); return results.ToArray(); }}\n" +
                $"if (!field.IsInitOnly) results.Add(\"FAIL: Code must be readonly\");\n" +
                $"else results.Add(\"PASS: Code is readonly\");\n" +
                $"var ctor = nested.GetConstructor(new Type[] {{ typeof(string) }});\n" +
                $"if (ctor == null) {{ results.Add(\"FAIL: Ticket(string) constructor not found\"); return results.ToArray(); }}\n" +
                $"var instance = ctor.Invoke(new object[] {{ \"{probe}\" }});\n" +
                $"var value = field.GetValue(instance);\n" +
                $"if (value is string sv && sv == \"{probe}\") results.Add(\"PASS: Code == '{probe}'\");\n" +
                $"else results.Add(\"FAIL: Code expected '{probe}' but was '\" + value + \"'\");");

            return new BuiltAttempt(instructions, hints, starterCode, wrapped,
                new Dictionary<string, object> { ["code"] = probe });
        }
    }
}
