/*
 * Defines lesson 706's metadata and builds a fixed attempt that tests encapsulation on a learner's
 * Counter class. The test needs a non-public _count field, a Value property with no set accessor
 * and a public Increment method. It then calls Increment three times on a fresh instance and
 * expects Value to read 3. Nothing is random, so rng is not read and the parameter dictionary is
 * empty.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    // Tier 7 — Classes (properties & class-level concepts)
    public sealed class Lesson706_AccessModifiers : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 706,
            Title: "Access Modifiers",
            Description: "Good classes hide how they work inside. Private fields plus a public read-only property let outsiders see the count without changing it directly.",
            Category: LessonCategory.Classes,
            Difficulty: 3,
            Prerequisites: [703],
            Tags: ["private", "public", "encapsulation"],
            EstimatedMinutes: 8,
            Runtime: LessonGradingRuntime.RoslynCSharp);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "`private` hides data; `public` exposes only what you choose — here a getter-only property and an `Increment` method.",
                "Declare a `public` `class` named `Counter`.",
                "Add a `private` `int` field named `_count`.",
                "Add a `public` `int` property `Value` with only a `get` (no `set`) that returns `_count`.",
                "Add a `public` `void` method `Increment()` that increases `_count` by `1`.",
            };
            var hints = new[]
            {
                "Only `Increment` should change the hidden counter — external code reads `Value`.",
                "Private field `_count`, public property `Value` with get-only, public `Increment` that adds 1.",
                "Shape: `private int _count;` `public int Value => _count;` `public void Increment() { _count++; }`",
            };

            var starterCode =
                "public class Counter\n" +
                "{\n" +
                "    // private field, public read-only property, public Increment method\n" +
                "}";

            // Searching for _count with Instance | NonPublic skips public fields, so a public
            // _count gives null and the same FAIL as a missing one; that FAIL and the read-only
            // FAIL are recorded without ending the run. CanWrite reports whether the property has
            // a set accessor of any accessibility. Activator.CreateInstance needs a public
            // parameterless constructor, which a class without constructors has by default. The
            // new instance's int field begins at 0, so three calls should give 3; an Increment
            // adding 2 would show "Value expected 3 but was 6".
            var wrapped = WrapTestBody(
                "var nested = typeof(Solution).GetNestedType(\"Counter\");\n" +
                "if (nested == null) { results.Add(\"FAIL: class 'Counter' not found\"); return results.ToArray(); }\n" +
                "var field = nested.GetField(\"_count\", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);\n" +
                "if (field == null || field.IsPublic) results.Add(\"FAIL: '_count' must be a private field\");\n" +
                "else results.Add(\"PASS: _count is private\");\n" +
                "var prop = nested.GetProperty(\"Value\");\n" +
                "if (prop == null) { results.Add(\"FAIL: property 'Value' not found\"); return results.ToArray(); }\n" +
                "if (prop.CanWrite) results.Add(\"FAIL: Value must not expose a public setter\");\n" +
                "else results.Add(\"PASS: Value is read-only\");\n" +
                "var inc = nested.GetMethod(\"Increment\");\n" +
                "if (inc == null) { results.Add(\"FAIL: method 'Increment' not found\"); return results.ToArray(); }\n" +
                "var instance = Activator.CreateInstance(nested);\n" +
                "inc.Invoke(instance, null);\n" +
                "inc.Invoke(instance, null);\n" +
                "inc.Invoke(instance, null);\n" +
                "var v = prop.GetValue(instance);\n" +
                "if (v is int iv && iv == 3) results.Add(\"PASS: Value == 3 after three increments\");\n" +
                "else results.Add(\"FAIL: Value expected 3 but was \" + v);");

            return new BuiltAttempt(instructions, hints, starterCode, wrapped,
                new Dictionary<string, object>());
        }
    }
}
