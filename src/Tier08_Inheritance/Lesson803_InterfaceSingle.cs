/*
 * Builds the single-interface lesson with IArea and Square fixed, while a random side length sets
 * the test's input and expected area. The generated test checks that Square is assignable to
 * IArea, sets Side on a new Square and calls Compute. It then compares the double result with the
 * square of the side, precomputed here as an integer literal.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier08_Inheritance
{
    public sealed class Lesson803_InterfaceSingle : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 803,
                Title: "Implementing an Interface",
                Description:
                    "An interface is a promise: \"any class that implements me must provide these members.\" It's how unrelated types share a capability — like anything that can compute area.",
                Category: LessonCategory.Inheritance,
                Difficulty: 4,
                Prerequisites: new[] { 800 },
                Tags: new[] { "interface", "contract" },
                EstimatedMinutes: 10);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "Interfaces list required members; implementing classes use `: IArea` and fill in every member.",
                "Declare a `public` `interface` `IArea` with one member: `double Compute();`",
                "Declare a `public` `class` `Square` that implements `IArea`.",
                "`Square` must have a `public` `double` `Side` property and return `Side * Side` from `Compute()`.",
            };
            var hints = new[]
            {
                "Interfaces are *implemented* using the same `:` syntax as class inheritance: `class Square : IArea`. The class agrees to provide every member the interface declares.",
                "`Side` is a regular auto-property: `public double Side { get; set; }` — same as the property lessons in Tier 7.",
                "`Compute()` returns a `double`; an expression-bodied member (`=> Side * Side;`) keeps it to one line.",
            };

            var template = @"public interface IArea
{
    double Compute();
}

public class Square // : TODO
{
    // add Side property and Compute method
}";

            // Next(2, 20) gives 2 through 19, so expected ranges from 4 to 361. For side 7, the
            // test sets Side to 7.0 and expects 49.
            var side = rng.Next(2, 20);
            var expected = side * side;
            // IsAssignableFrom on the interface type is true when Square implements IArea, and
            // this check records a result without stopping the run. The (double) cast in the
            // generated code boxes the side as a double to match Side's declared type. Compute's
            // result must be a boxed double, and the 0.001 tolerance compares it with the integer
            // expected value without relying on exact floating-point equality. Compute is looked
            // up on Square by name, so it must be a public method there.
            var testBody = WrapTestBody($@"var iArea = typeof(Solution).GetNestedType(""IArea"");
var square = typeof(Solution).GetNestedType(""Square"");
if (iArea == null || square == null) {{ results.Add(""FAIL: IArea or Square not found""); return results.ToArray(); }}
if (!iArea.IsAssignableFrom(square)) results.Add(""FAIL: Square must implement IArea"");
else results.Add(""PASS: Square implements IArea"");
var instance = Activator.CreateInstance(square);
square.GetProperty(""Side"")?.SetValue(instance, (double){side});
var actual = square.GetMethod(""Compute"")?.Invoke(instance, null);
if (actual is double dv && Math.Abs(dv - {expected}) < 0.001) results.Add(""PASS: Compute() returns Side*Side"");
else results.Add(""FAIL: Compute() expected {expected} but got "" + actual);");

            // Only side is stored, since expected follows from it as side * side.
            var args = new Dictionary<string, object> { { "side", side } };
            return new BuiltAttempt(instructions, hints, template, testBody, args);
        }
    }
}
