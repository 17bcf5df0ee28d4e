/*
 * Defines lesson 704's metadata and builds an attempt whose test calls the learner's static
 * MathUtil.Triple through reflection. One random probe is drawn per attempt and its expected
 * triple is computed here. Both are written as literals into the test body, and the probe is also
 * returned as a parameter.
 */
using System.Collections.Generic;
using System.Reflection;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    // Tier 7 — Classes (properties & class-level concepts)
    public sealed class Lesson704_StaticMembers : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 704,
            Title: "Static Method",
            Description: "Some helpers don't need an object — they belong to the class itself. Static methods run on the type (`MathUtil.Triple(5)`), which you'll see for utilities and factories.",
            Category: LessonCategory.Classes,
            Difficulty: 2,
            Prerequisites: [700],
            Tags: ["static", "classes", "oop"],
            EstimatedMinutes: 6,
            Runtime: LessonGradingRuntime.RoslynCSharp);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "`static` on a method means call it on the class name — no `new MathUtil()` required.",
                "Declare a `public` `class` named `MathUtil`.",
                "Inside it, write a `public` `static` method `Triple(int n)` that returns `n * 3`.",
                "No constructor needed — `static` methods are called on the type directly.",
            };
            var hints = new[]
            {
                "Static methods are shared by the whole class — they can't use instance fields unless those fields are also static.",
                "Return the parameter times three from a `public static` method named `Triple`.",
                "Shape: `public static int Triple(int n) => n * ___;`",
            };

            var starterCode =
                "public class MathUtil\n" +
                "{\n" +
                "    // add static Triple method\n" +
                "}";

            // Random.Next excludes the upper bound, so the probe is 1 to 49 and the expected value
            // at most 147, well inside int; e.g. probe 17 gives expected 51.
            var probe = rng.Next(1, 50);
            var expected = probe * 3;
            // Doubled braces in this interpolated string become single braces in the generated
            // code. Searching with Public | Static means an instance method named Triple is not
            // found, and Invoke gets a null target because a static call needs no object. Only an
            // int result equal to the expectation passes; any other result, such as a long, fails
            // and prints the actual value.
            var wrapped = WrapTestBody(
                $"var nested = typeof(Solution).GetNestedType(\"MathUtil\");\n" +
                $"if (nested == null) {{ results.Add(\"FAIL: class 'MathUtil' not found\"); return results.ToArray(); }}\n" +
                $"var method = nested.GetMethod(\"Triple\", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);\n" +
                $"if (method == null) {{ results.Add(\"FAIL: static method 'Triple' not found\"); return results.ToArray(); }}\n" +
                $"var actual = method.Invoke(null, new object[] {{ {probe} }});\n" +
                $"if (actual is int v && v == {expected}) results.Add(\"PASS: Triple({probe}) == {expected}\");\n" +
                $"else results.Add(\"FAIL: Triple({probe}) expected {expected} but got \" + actual);");

            return new BuiltAttempt(instructions, hints, starterCode, wrapped,
                new Dictionary<string, object> { ["probe"] = probe });
        }
    }
}
