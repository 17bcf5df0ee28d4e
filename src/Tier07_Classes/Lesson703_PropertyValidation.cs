/*
 * Defines lesson 703's fixed metadata and builds one attempt from instructions, hints, starter
 * code and a reflection test passed through WrapTestBody. The test writes 50, -10 and 200 to the
 * learner's Volume.Level and expects 50, 0 and 100 back, so it checks the clamping rule from
 * outside without reading the backing field. No random input is drawn, so every attempt is
 * identical and carries an empty parameter dictionary.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    // Tier 7 — Classes (properties & class-level concepts)
    public sealed class Lesson703_PropertyValidation : LessonStrategyBase
    {
        /// <summary>
        /// Created once by the property initializer, so each read of Metadata on an instance
        /// returns the same record; Prerequisites refers to lesson 702 by its Id.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id: 703,
            Title: "Property Setter Validation",
            Description: "Sometimes setters must reject bad input — volume over 100%, negative health. A backing field plus custom setter logic keeps data in a safe range.",
            Category: LessonCategory.Classes,
            Difficulty: 3,
            Prerequisites: [702],
            Tags: ["properties", "validation", "encapsulation"],
            EstimatedMinutes: 10,
            Runtime: LessonGradingRuntime.RoslynCSharp);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "A full property uses a private field and custom get/set logic instead of `{ get; set; }` alone.",
                "Declare a `public` `class` named `Volume` with a `public` `int` property `Level`.",
                "Implement `Level` as a full property (not an auto-property) with a `private` backing field.",
                "In the setter, clamp the value to the range `[0, 100]`.",
                "Negative inputs become `0`, inputs above `100` become `100`.",
            };
            var hints = new[]
            {
                "The setter receives `value` — clamp it before storing in the private field.",
                "Use `Math.Clamp(value, 0, 100)` or if/else so negatives become 0 and values above 100 become 100.",
                "Shape: `private int _level; public int Level { get => _level; set => _level = Math.Clamp(value, 0, 100); }`",
            };

            var starterCode =
                "public class Volume\n" +
                "{\n" +
                "    // add a backing field and Level property with clamping\n" +
                "}";

            // Volume is looked up only as a type nested in Solution, and Activator.CreateInstance
            // needs it to have a public parameterless constructor. A missing class or property
            // ends the test early with the one FAIL gathered so far. Otherwise each write is read
            // back at once, so one instance can be reused and the body adds three PASS or FAIL
            // lines. Example: a setter without clamping stores -10 and reports "FAIL: Level -10
            // stored as -10".
            var wrapped = WrapTestBody(
                "var nested = typeof(Solution).GetNestedType(\"Volume\");\n" +
                "if (nested == null) { results.Add(\"FAIL: class 'Volume' not found\"); return results.ToArray(); }\n" +
                "var instance = Activator.CreateInstance(nested);\n" +
                "var prop = nested.GetProperty(\"Level\");\n" +
                "if (prop == null) { results.Add(\"FAIL: property 'Level' not found\"); return results.ToArray(); }\n" +
                "\n" +
                "prop.SetValue(instance, 50);\n" +
                "if (prop.GetValue(instance) is int v1 && v1 == 50) results.Add(\"PASS: Level 50 stored as 50\");\n" +
                "else results.Add(\"FAIL: Level 50 stored as \" + prop.GetValue(instance));\n" +
                "\n" +
                "prop.SetValue(instance, -10);\n" +
                "if (prop.GetValue(instance) is int v2 && v2 == 0) results.Add(\"PASS: Level -10 clamped to 0\");\n" +
                "else results.Add(\"FAIL: Level -10 stored as \" + prop.GetValue(instance));\n" +
                "\n" +
                "prop.SetValue(instance, 200);\n" +
                "if (prop.GetValue(instance) is int v3 && v3 == 100) results.Add(\"PASS: Level 200 clamped to 100\");\n" +
                "else results.Add(\"FAIL: Level 200 stored as \" + prop.GetValue(instance));");

            return new BuiltAttempt(instructions, hints, starterCode, wrapped,
                new Dictionary<string, object>());
        }
    }
}
