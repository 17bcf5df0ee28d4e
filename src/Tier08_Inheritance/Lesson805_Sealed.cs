/*
 * Builds the sealed-class lesson with fixed types and an empty args map. The generated test
 * inspects the types only and creates no instance. It checks that Final derives from Base and that
 * Final is sealed, reporting each separately so one failure does not hide the other.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier08_Inheritance
{
    public sealed class Lesson805_Sealed : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 805,
                Title: "Sealed Classes",
                Description:
                    "Sometimes a class is meant to be the last link in a chain. `sealed` locks it so nobody subclasses it — useful when overriding would break assumptions or security.",
                Category: LessonCategory.Inheritance,
                Difficulty: 3,
                Prerequisites: new[] { 800 },
                Tags: new[] { "sealed", "inheritance" },
                EstimatedMinutes: 5);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "`sealed` on a class blocks further inheritance — the hierarchy stops at that type.",
                "Declare a `public` `class` `Base`.",
                "Declare a `public sealed class` `Final` that inherits from `Base`.",
                "Adding the `sealed` keyword tells the compiler no one can inherit from `Final`.",
            };
            var hints = new[]
            {
                "Inheritance still works (`Final : Base`); sealing only prevents classes below `Final`.",
                "Add `sealed` to the `Final` class declaration alongside `public`.",
                "Shape: `public sealed class Final : ___ { }`",
            };

            // The starter already has Final deriving from Base, so only the sealed modifier is
            // left to add. The first test check still catches a learner who drops the base clause.
            var template = @"public class Base { }

public class Final : Base // TODO: seal this
{
}";

            // IsSubclassOf requires Base to be a strict ancestor of Final. IsSealed reads the
            // sealed flag that the sealed keyword sets on the type. Both lookups search the public
            // nested types of Solution, so a non-public Base or Final is reported as not found.
            var testBody = WrapTestBody(@"var baseType = typeof(Solution).GetNestedType(""Base"");
var final = typeof(Solution).GetNestedType(""Final"");
if (baseType == null || final == null) { results.Add(""FAIL: Base or Final not found""); return results.ToArray(); }
if (!final.IsSubclassOf(baseType)) results.Add(""FAIL: Final must inherit from Base"");
else results.Add(""PASS: Final inherits from Base"");
if (!final.IsSealed) results.Add(""FAIL: Final must be sealed"");
else results.Add(""PASS: Final is sealed"");");

            return new BuiltAttempt(instructions, hints, template, testBody, new Dictionary<string, object>());
        }
    }
}
