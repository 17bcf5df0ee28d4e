/*
 * Builds the auto-property initializer lesson, drawing one default name and weaving it into the
 * instructions, the expected value in the generated test and the args map. The test creates a User
 * through its parameterless constructor and sets nothing. Name can therefore hold the chosen
 * string only through an initializer or through constructor code that assigns it.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    public sealed class Lesson702_AutoProperty : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 702,
                Title: "Auto-Properties with Default Values",
                Description:
                    "New objects can start with sensible defaults. Property initializers set a starting value right on the declaration — less setup code in every constructor.",
                Category: LessonCategory.Classes,
                Difficulty: 2,
                Prerequisites: new[] { 700 },
                Tags: new[] { "properties", "auto-property" },
                EstimatedMinutes: 5);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // Each candidate is a plain lowercase word, so inserting it unescaped inside the
            // generated string literal keeps the code valid.
            var defaultName = Pick(rng, "anonymous", "guest", "traveler");

            var instructions = new[]
            {
                "Put `= \"your default\"` after an auto-property so every new instance starts with that value.",
                "Declare a `public` `class` named `User`.",
                $"Add a `public` `string` property `Name` with a default value of `\"{defaultName}\"`.",
                "Use auto-property initializer syntax.",
            };
            var hints = new[]
            {
                "Auto-properties with `{ get; set; }` can include a default after the closing brace.",
                "The default string comes from the instructions — new `User()` objects should already have that name.",
                "Shape: `public string Name { get; set; } = \"___\";`",
            };

            // This is a regular string rather than a verbatim one, so its line breaks come from
            // the \n escapes.
            var template = "public class User\n{\n    // define Name here\n}";

            // Type.EmptyTypes asks for the public parameterless constructor, so a class that
            // declares only constructors with parameters fails here and returns early.
            // Invoke(null) passes no arguments. The comparison is ordinal string equality, so
            // "Guest" would not match "guest". A missing Name property gives null, and the message
            // then shows empty quotes.
            var testBody = WrapTestBody($@"var nested = typeof(Solution).GetNestedType(""User"");
if (nested == null) {{ results.Add(""FAIL: class 'User' not found""); return results.ToArray(); }}
var ctor = nested.GetConstructor(Type.EmptyTypes);
if (ctor == null) {{ results.Add(""FAIL: User() parameterless constructor not found""); return results.ToArray(); }}
var instance = ctor.Invoke(null);
var name = nested.GetProperty(""Name"")?.GetValue(instance);
if (name is string ns && ns == ""{defaultName}"") results.Add(""PASS: Name defaults to '{defaultName}'"");
else results.Add(""FAIL: Name expected '{defaultName}' but was '"" + name + ""'"");");

            var args = new Dictionary<string, object> { { "defaultName", defaultName } };
            return new BuiltAttempt(instructions, hints, template, testBody, args);
        }
    }
}
