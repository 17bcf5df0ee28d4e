/*
 * Builds the virtual/override lesson with fixed types and an empty args map. The generated test
 * creates a Shape and a Circle with their parameterless constructors and calls Describe three
 * ways: on Shape, on Circle through Circle's own method, and through Shape's MethodInfo on the
 * Circle instance. The third call is the one that shows polymorphism, because invoking a virtual
 * method through reflection dispatches to the override of the runtime type.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier08_Inheritance
{
    public sealed class Lesson801_VirtualOverride : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 801,
                Title: "Virtual / Override",
                Description:
                    "Same method name, different behavior per type — that's polymorphism. `virtual` on the base and `override` on the child let `Circle` describe itself differently from `Shape`.",
                Category: LessonCategory.Inheritance,
                Difficulty: 3,
                Prerequisites: new[] { 800 },
                Tags: new[] { "virtual", "override", "polymorphism" },
                EstimatedMinutes: 9);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "`virtual` invites subclasses to replace the method; `override` supplies the new version.",
                "Declare a `public` `class` `Shape` with a `public virtual` method: `public virtual string Describe() => \"shape\";`",
                "Declare a `public` `class` `Circle` that inherits from `Shape`.",
                "Override `Describe` in `Circle` to return `\"circle\"`.",
            };
            var hints = new[]
            {
                "Base declares `virtual`; derived uses `override` with the new return value from the instructions.",
                "Method signature must match the base — same name, parameters, and return type.",
                "Shape: `public override string Describe() => \"___\";` — use the label from the instructions.",
            };

            // The base method is already supplied, so the learner only adds the override in
            // Circle. The first test check expects this base method to keep returning "shape".
            var template = @"public class Shape
{
    public virtual string Describe() => ""shape"";
}

public class Circle : Shape
{
    // override Describe here
}";

            // Each Describe result is cast with as string, so a missing method (null from ?.) and
            // a non-string return both become null and fail with empty quotes. circle.GetMethod
            // finds the public Describe on Circle, whether declared there or inherited. The last
            // check reuses shape's MethodInfo against circleInstance. With override it returns
            // "circle", but if Circle hid Describe with new, the base method runs and the check
            // gets "shape".
            var testBody = WrapTestBody(@"var shape = typeof(Solution).GetNestedType(""Shape"");
var circle = typeof(Solution).GetNestedType(""Circle"");
if (shape == null || circle == null) { results.Add(""FAIL: Shape or Circle not found""); return results.ToArray(); }
var baseInstance = Activator.CreateInstance(shape);
var baseDesc = shape.GetMethod(""Describe"")?.Invoke(baseInstance, null) as string;
if (baseDesc == ""shape"") results.Add(""PASS: Shape.Describe() returns 'shape'"");
else results.Add(""FAIL: Shape.Describe() expected 'shape' but got '"" + baseDesc + ""'"");

var circleInstance = Activator.CreateInstance(circle);
var subDesc = circle.GetMethod(""Describe"")?.Invoke(circleInstance, null) as string;
if (subDesc == ""circle"") results.Add(""PASS: Circle.Describe() returns 'circle'"");
else results.Add(""FAIL: Circle.Describe() expected 'circle' but got '"" + subDesc + ""'"");

// Polymorphic call through the base reference
var poly = shape.GetMethod(""Describe"")?.Invoke(circleInstance, null) as string;
if (poly == ""circle"") results.Add(""PASS: polymorphic dispatch resolves to Circle"");
else results.Add(""FAIL: polymorphic dispatch expected 'circle' but got '"" + poly + ""'"");");

            return new BuiltAttempt(instructions, hints, template, testBody, new Dictionary<string, object>());
        }
    }
}
