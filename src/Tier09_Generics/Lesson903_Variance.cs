/*
 * Builds the covariance lesson with fixed types and an empty args map. The starter declares
 * IProducer<T> without the out modifier, so the learner must add it, make Apple derive from Fruit
 * and have AppleBox implement IProducer<Apple>. The generated test closes the generic interface
 * over Fruit and over Apple by reflection and asks whether an AppleBox can be assigned to each
 * closed type. The Fruit check passes only when both the variance and the inheritance are in
 * place.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier09_Generics
{
    /// <summary>Covariance — `out T` for producers.</summary>
    public sealed class Lesson903_Variance : LessonStrategyBase
    {
        /// <summary>
        /// The Id values listed in Prerequisites are the chapters that must come before this
        /// one; this lesson needs both 803 and 901.
        /// </summary>
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 903,
                Title: "Covariance (out T)",
                Description:
                    "When a producer only *returns* T, C# can treat Apple producers as Fruit " +
                    "producers — that's covariance, and `out` is the keyword that makes it legal.",
                Category: LessonCategory.Generics,
                Difficulty: 5,
                Prerequisites: new[] { 803, 901 },
                Tags: new[] { "generics", "variance", "covariance" },
                EstimatedMinutes: 10);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "If `Apple` inherits `Fruit`, you'd expect an apple producer to count as a fruit producer — but only when the interface is set up correctly.",
                "Declare `public interface IProducer<out T>` with `T Produce();`.",
                "Declare `public class Fruit` and `public class Apple : Fruit`.",
                "Declare `public class AppleBox : IProducer<Apple>` whose `Produce()` returns `new Apple()`.",
                "With `out T`, code can treat `IProducer<Apple>` as `IProducer<Fruit>`.",
            };
            var hints = new[]
            {
                "Put `out` on the type parameter: `interface IProducer<out ___>` — it means T only appears in return positions.",
                "`Apple` needs to inherit `Fruit`; `AppleBox` needs to implement `IProducer<___>`.",
                "`Produce()` should return a fresh `new ___()` — the test checks that an apple box works wherever a fruit producer is expected.",
            };

            // A single regular string with \n escapes. The // : ? comments mark the base clauses
            // the learner fills in.
            var template = "// out T = producer only returns T (covariance)\npublic interface IProducer<T>\n{\n    T Produce();\n}\n\npublic class Fruit { }\npublic class Apple // : ?\n{\n}\n\npublic class AppleBox // : IProducer<?>\n{\n    // Produce() hands out a new Apple\n}";

            // Generic types are looked up by their metadata name, which ends in a backtick and the
            // arity, so IProducer<T> is found as IProducer`1. MakeGenericType builds
            // IProducer<Fruit> and IProducer<Apple>. The Apple check returns early, because the
            // covariance question has no meaning without it. With out T and Apple deriving from
            // Fruit, the runtime variance rules make IsAssignableFrom report true. Without out T,
            // or without the inheritance, it reports false.
            var testBody = WrapTestBody(@"var producer = typeof(Solution).GetNestedType(""IProducer`1"");
var fruit = typeof(Solution).GetNestedType(""Fruit"");
var apple = typeof(Solution).GetNestedType(""Apple"");
var box = typeof(Solution).GetNestedType(""AppleBox"");
if (producer == null || fruit == null || apple == null || box == null) { results.Add(""FAIL: missing type""); return results.ToArray(); }
var producerFruit = producer.MakeGenericType(fruit);
var producerApple = producer.MakeGenericType(apple);
if (!producerApple.IsAssignableFrom(box)) { results.Add(""FAIL: AppleBox must implement IProducer<Apple>""); return results.ToArray(); }
if (producerFruit.IsAssignableFrom(box)) results.Add(""PASS: IProducer<Apple> is assignable to IProducer<Fruit> (covariant)"");
else results.Add(""FAIL: covariance not in effect — did you use 'out T' on IProducer?"");");

            return new BuiltAttempt(instructions, hints, template, testBody, new Dictionary<string, object>());
        }
    }
}
