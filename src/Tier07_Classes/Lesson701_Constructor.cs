/*
 * Builds the constructor lesson attempt, where the class shape is fixed as Point with X and Y and
 * only the two test coordinates vary. The coordinates are baked into the generated test as integer
 * literals. That test constructs Point through its (int, int) constructor by reflection and reads
 * X and Y back, and the same values are stored in the args map.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    public sealed class Lesson701_Constructor : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 701,
                Title: "Constructor",
                Description:
                    "Creating an object with `new` should leave it ready to use. Constructors run at birth and set initial values — like placing a point on a map at (x, y).",
                Category: LessonCategory.Classes,
                Difficulty: 2,
                Prerequisites: new[] { 700 },
                Tags: new[] { "class", "constructor", "oop" },
                EstimatedMinutes: 8);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "A constructor shares the class name, takes parameters, and assigns them to properties.",
                "Declare a `public` `class` named `Point` with two `public` `int` properties named `X` and `Y`.",
                "Add a constructor that takes `(int x, int y)` and assigns them to `X` and `Y`.",
            };
            var hints = new[]
            {
                "When someone writes `new Point(3, 4)`, your constructor runs and should set `X` and `Y`.",
                "Parameter names can match property names — assign with `X = x; Y = y;` inside the constructor body.",
                "Shape: `public Point(int x, int y) { X = ___; Y = ___; }`",
            };

            var template = @"public class Point
{
    public int X { get; set; }
    public int Y { get; set; }

    // write the constructor
}";

            // Random.Next excludes its upper bound, so each coordinate lies in -50 to 49. Negative
            // values print with a leading minus and still form valid literals in the generated
            // code.
            var a = rng.Next(-50, 50);
            var b = rng.Next(-50, 50);
            // GetConstructor needs an exact (int, int) parameter list, so a constructor with other
            // parameter types fails. The missing-type and missing-constructor cases both return
            // early because nothing can be invoked. The X and Y lookups use ?., so a missing
            // property yields null, the int pattern fails and the FAIL message ends with an empty
            // value. For example, a = 3 and b = -4 produce Invoke(new object[] { 3, -4 }) and
            // expect X == 3 and Y == -4.
            var testBody = WrapTestBody($@"var nested = typeof(Solution).GetNestedType(""Point"");
if (nested == null) {{ results.Add(""FAIL: class 'Point' not found""); return results.ToArray(); }}
var ctor = nested.GetConstructor(new Type[] {{ typeof(int), typeof(int) }});
if (ctor == null) {{ results.Add(""FAIL: Point(int, int) constructor not found""); return results.ToArray(); }}
var instance = ctor.Invoke(new object[] {{ {a}, {b} }});
var x = nested.GetProperty(""X"")?.GetValue(instance);
var y = nested.GetProperty(""Y"")?.GetValue(instance);
if (x is int ix && ix == {a}) results.Add(""PASS: X == {a}"");
else results.Add(""FAIL: X expected {a} but got "" + x);
if (y is int iy && iy == {b}) results.Add(""PASS: Y == {b}"");
else results.Add(""FAIL: Y expected {b} but got "" + y);");

            // Stores the coordinates under a and b, matching the values embedded in the test.
            var args = new Dictionary<string, object> { { "a", a }, { "b", b } };
            return new BuiltAttempt(instructions, hints, template, testBody, args);
        }
    }
}
