/*
 * Defines lesson 707's metadata and builds an attempt checking that a learner's Book(string title)
 * constructor stores its argument in a public field also named title. A random title is picked,
 * embedded in the test body and returned as the "title" parameter.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    // Tier 7 — Classes (properties & class-level concepts)
    public sealed class Lesson707_ThisKeyword : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 707,
            Title: "The 'this' Keyword",
            Description: "When a parameter and a field share a name, `this` points at the object's field. It's the fix for accidental self-assignment bugs in constructors.",
            Category: LessonCategory.Classes,
            Difficulty: 3,
            Prerequisites: [701],
            Tags: ["this", "constructor", "shadowing"],
            EstimatedMinutes: 6,
            Runtime: LessonGradingRuntime.RoslynCSharp);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "`this.field` means the instance's field; bare `field` in a constructor usually means the parameter.",
                "Declare a `public` `class` named `Book` with a `public` `string` field named `title`.",
                "Write a constructor `Book(string title)` where the parameter and field share the name.",
                "Inside the constructor, assign the parameter to the field using `this.title = title;`.",
            };
            var hints = new[]
            {
                "Parameter and field both named `title` — `this` tells the compiler which one you mean on the left.",
                "In the constructor body, assign the parameter into the field with `this.title = title;`.",
                "Shape: `public Book(string title) { this.title = ___; }`",
            };

            var starterCode =
                "public class Book\n" +
                "{\n" +
                "    // field and constructor using this\n" +
                "}";

            // One of five fixed titles, each plain letters, so it can be placed in the generated
            // string literal as is.
            var probe = Pick(rng, new[] { "Foundation", "Dune", "Neuromancer", "Elantris", "Starfinder" });
            // The constructor is invoked before the field is looked up, so an exception from the
            // constructor comes before any field check. If the body writes title = title without
            // this., the parameter is assigned to itself and the field keeps null, which the FAIL
            // line prints as '' next to the reminder about this. The PASS text joins probe by
            // plain concatenation rather than interpolation; both give the same message.
            var wrapped = WrapTestBody(
                $"var nested = typeof(Solution).GetNestedType(\"Book\");\n" +
                $"if (nested == null) {{ results.Add(\"FAIL: class 'Book' not found\"); return results.ToArray(); }}\n" +
                $"var ctor = nested.GetConstructor(new Type[] {{ typeof(string) }});\n" +
                $"if (ctor == null) {{ results.Add(\"FAIL: Book(string) constructor not found\"); return results.ToArray(); }}\n" +
                $"var instance = ctor.Invoke(new object[] {{ \"{probe}\" }});\n" +
                $"var field = nested.GetField(\"title\");\n" +
                $"if (field == null) {{ results.Add(\"FAIL: field 'title' not found\"); return results.ToArray(); }}\n" +
                $"var value = field.GetValue(instance);\n" +
                $"if (value is string sv && sv == \"{probe}\") results.Add(\"PASS: title == '" + probe + "' (this.title was assigned)\");\n" +
                $"else results.Add(\"FAIL: title expected '{probe}' but was '\" + value + \"' — did you forget 'this.'?\");");

            // The title is returned as picked, matching the literal the test compares against.
            return new BuiltAttempt(instructions, hints, starterCode, wrapped,
                new Dictionary<string, object> { ["title"] = probe });
        }
    }
}
