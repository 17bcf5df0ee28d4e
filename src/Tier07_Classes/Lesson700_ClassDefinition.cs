/*
 * Builds one attempt of the class-declaration lesson. A class name and a property name are drawn
 * with the supplied Random and spliced into the instructions, the starter comment, a
 * reflection-based test body and the args map, so all four name the same pair. The metadata places
 * this lesson after lesson 107.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    /// <summary>Declaring a class.</summary>
    public sealed class Lesson700_ClassDefinition : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 700,
                Title: "Defining a Class",
                Description:
                    "A class is a blueprint for objects — it groups data your program can create many times. You'll declare your first class with a property, the building block of bigger apps.",
                Category: LessonCategory.Classes,
                Difficulty: 2,
                Prerequisites: new[] { 107 },
                Tags: new[] { "class", "oop" },
                EstimatedMinutes: 7);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Both names come from the same rng, and every later string reads them from these
            // locals. Changing a candidate list here changes the instructions, the test and the
            // args together.
            var className = Pick(rng, "Pet", "Book", "Planet", "Tool", "Song");
            var propName = Pick(rng, "Name", "Title", "Label");

            var instructions = new[]
            {
                "A class defines a type; properties are named values every instance of that type can hold.",
                $"Declare a `public` `class` named `{className}`.",
                $"Inside it, declare a `public` `string` property named `{propName}`.",
                "Leave the property as an auto-property: `{ get; set; }`",
            };
            var hints = new[]
            {
                "Classes bundle state (properties) and behavior (methods) — here you only need one string property.",
                "Use an auto-property: `public string Name { get; set; }` inside the class body.",
                "Shape: `public class ___ { public string ___ { get; set; } }`",
            };

            var template = $"// Declare your {className} class with a {propName} property\n";

            // In this interpolated verbatim string, doubled braces emit literal braces into the
            // generated test and doubled quotes emit quotes, while single-brace holes insert the
            // chosen names. GetNestedType and GetProperty called with only a name find public
            // members, so a non-public class or property fails the lookup. A missing class returns
            // early because the property checks need it. For example, with Book and Title the test
            // looks up Solution.Book and requires its Title property to be of type string.
            var testBody = WrapTestBody($@"var nested = typeof(Solution).GetNestedType(""{className}"");
if (nested == null) {{ results.Add(""FAIL: class '{className}' not found inside Solution""); return results.ToArray(); }}
results.Add(""PASS: class {className} exists"");
var prop = nested.GetProperty(""{propName}"");
if (prop == null) results.Add(""FAIL: property '{propName}' missing on {className}"");
else if (prop.PropertyType != typeof(string)) results.Add(""FAIL: {propName} should be string but was "" + prop.PropertyType.Name);
else results.Add(""PASS: {propName} is a string property"");");

            // Records the two chosen names under fixed keys, so the attempt carries the exact
            // values the test was built with.
            var args = new Dictionary<string, object>
            {
                { "className", className },
                { "propName", propName },
            };

            return new BuiltAttempt(instructions, hints, template, testBody, args);
        }
    }
}
