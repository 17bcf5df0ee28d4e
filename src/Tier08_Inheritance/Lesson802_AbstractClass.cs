/*
 * Builds the abstract-class lesson with Operation and Doubler fixed, while one random probe value
 * sets the input and the expected output of the generated test. The test confirms that Operation
 * is marked abstract, creates a Doubler, invokes Apply with the probe and compares the result with
 * twice the probe. That doubled value is computed here and inserted as a literal.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier08_Inheritance
{
    public sealed class Lesson802_AbstractClass : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 802,
                Title: "Abstract Class",
                Description:
                    "An abstract class defines a role but leaves key steps to subclasses. `Operation` says \"do something to a number\"; `Doubler` fills in the how — a pattern for plugins and game actions.",
                Category: LessonCategory.Inheritance,
                Difficulty: 4,
                Prerequisites: new[] { 801 },
                Tags: new[] { "abstract", "inheritance", "oop" },
                EstimatedMinutes: 10);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "Abstract methods have no body in the base class — each concrete subclass must implement them.",
                "Declare a `public abstract class` `Operation` with a `public abstract` method: `public abstract int Apply(int x);`",
                "Declare a `public` `class` `Doubler` that inherits from `Operation` and implements `Apply` to return `x * 2`.",
            };
            var hints = new[]
            {
                "Abstract base = shared contract; concrete child = actual behavior.",
                "`Doubler` overrides `Apply` to return double the input.",
                "Shape: `public override int Apply(int x) => x * ___;`",
            };

            var template = @"public abstract class Operation
{
    public abstract int Apply(int x);
}

public class Doubler : Operation
{
    // override Apply
}";

            // Next(3, 30) yields 3 through 29, so the expected value is 6 through 58. For example,
            // probe 7 embeds Apply(7) and the check v == 14.
            var probe = rng.Next(3, 30);
            // {probe * 2} is evaluated while this string is built, so the generated test holds
            // only the final number. The abstract check does not return early, so Apply is still
            // tested when Operation is concrete. Activator.CreateInstance needs Doubler to be
            // non-abstract with a parameterless constructor. A missing Apply leaves result null,
            // which fails the int pattern.
            var testBody = WrapTestBody($@"var op = typeof(Solution).GetNestedType(""Operation"");
var doubler = typeof(Solution).GetNestedType(""Doubler"");
if (op == null || doubler == null) {{ results.Add(""FAIL: Operation or Doubler not found""); return results.ToArray(); }}
if (!op.IsAbstract) results.Add(""FAIL: Operation must be abstract"");
else results.Add(""PASS: Operation is abstract"");
var instance = Activator.CreateInstance(doubler);
var apply = doubler.GetMethod(""Apply"");
var result = apply?.Invoke(instance, new object[] {{ {probe} }});
if (result is int v && v == {probe * 2}) results.Add(""PASS: Doubler.Apply({probe}) == {probe * 2}"");
else results.Add(""FAIL: Doubler.Apply({probe}) expected {probe * 2} but got "" + result);");

            var args = new Dictionary<string, object> { { "probe", probe } };
            return new BuiltAttempt(instructions, hints, template, testBody, args);
        }
    }
}
