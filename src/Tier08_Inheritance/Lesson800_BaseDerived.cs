/*
 * Builds the inheritance lesson with no random input: Animal and Dog are fixed and the args map is
 * empty. The generated test checks that both nested types exist and then that Dog derives from
 * Animal. It then writes Name and Age through Dog's reflected properties and reads them back,
 * which passes only when the inherited members resolve on a Dog instance.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier08_Inheritance
{
    public sealed class Lesson800_BaseDerived : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 800,
                Title: "Base and Derived Classes",
                Description:
                    "Specialized types can reuse a base class's fields — `Dog` gets `Name` and `Age` from `Animal` without rewriting them. Inheritance is how you share structure across related objects.",
                Category: LessonCategory.Inheritance,
                Difficulty: 3,
                Prerequisites: new[] { 700 },
                Tags: new[] { "inheritance", "oop" },
                EstimatedMinutes: 8);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "A derived class adds `: BaseClass` to inherit the base's public members automatically.",
                "Declare a `public` `class` `Animal` with a `public` `string` `Name` property and a `public` `int` `Age` property.",
                "Declare a `public` `class` `Dog` that inherits from `Animal` (no extra members needed).",
                "`Dog` must expose the `Name` and `Age` properties inherited from `Animal`.",
            };
            var hints = new[]
            {
                "The base class holds shared properties; the derived class only needs the `: Animal` clause.",
                "Empty derived class body is fine — it still inherits `Name` and `Age`.",
                "Shape: `public class Dog : ___ { }`",
            };

            // The starter already gives Animal both properties, with Name initialized to an empty
            // string, so only the base clause on Dog is left for the learner.
            var template = @"public class Animal
{
    public string Name { get; set; } = """";
    public int Age { get; set; }
}

public class Dog // : TODO
{
}";

            // This verbatim string is not interpolated, so its braces are single; adding
            // interpolation would require doubling them. The IsSubclassOf check does not stop the
            // run, so the property checks still execute. Activator.CreateInstance needs a public
            // parameterless Dog constructor. Name and Age are looked up on Dog, so GetProperty
            // finds the public inherited ones. If either is absent, ?. skips the set and the get,
            // leaving null and failing the final check with a general message.
            var testBody = WrapTestBody(@"var animal = typeof(Solution).GetNestedType(""Animal"");
var dog = typeof(Solution).GetNestedType(""Dog"");
if (animal == null || dog == null) { results.Add(""FAIL: Animal or Dog class not found""); return results.ToArray(); }
if (!dog.IsSubclassOf(animal)) results.Add(""FAIL: Dog must inherit from Animal"");
else results.Add(""PASS: Dog inherits from Animal"");
var instance = Activator.CreateInstance(dog);
dog.GetProperty(""Name"")?.SetValue(instance, ""Rex"");
dog.GetProperty(""Age"")?.SetValue(instance, 5);
var n = dog.GetProperty(""Name"")?.GetValue(instance);
var a = dog.GetProperty(""Age"")?.GetValue(instance);
if (n as string == ""Rex"" && a is int ai && ai == 5) results.Add(""PASS: Dog uses inherited Name/Age"");
else results.Add(""FAIL: inherited properties not working"");");

            return new BuiltAttempt(instructions, hints, template, testBody, new Dictionary<string, object>());
        }
    }
}
