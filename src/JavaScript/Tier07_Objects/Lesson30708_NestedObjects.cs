using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier07_Objects;

/// <summary>
/// Lesson 30708 — Nested objects: reading a value that lives several levels
/// deep, safely (i.e., without throwing on the places where data is missing).
///
/// In JavaScript you reach deep into an object with chained dot access:
///
///     const city = user.address.city;
///
/// That breaks the moment `user.address` doesn't exist, because then you'd be
/// reading `.city` off `undefined` and the whole expression throws
/// `TypeError: Cannot read properties of undefined`. The classic fix is a
/// chain of guarded checks before you reach for the deep value:
///
///     const city = user && user.address && user.address.city;
///
/// This is the macro idea: handle missing data at every level of the tree
/// rather than letting one absent link crash the read.
///
/// Key language mechanics:
///   - chained dot access reads `obj.a.b.c` left to right and throws as soon
///     as the left side is undefined/null.
///   - the `&&` guard chain returns the FIRST falsy operand (the whole chain
///     short-circuits at that missing link) or the final value if all truthy.
/// </summary>
public sealed class Lesson30708_NestedObjects : LessonStrategyBase
{
    /// <summary>
    /// Prerequisites is 30707, which makes this lesson follow the JSON clone lesson in the Objects
    /// tier.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        Id: 30708,
        Title: "Nested objects",
        Description: "Learn Nested objects with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Classes,
        Difficulty: 2,
        Prerequisites: [30707],
        Tags: ["javascript", "objects", "nested"],
        EstimatedMinutes: 5,
        null,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        708,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is unused here as well, so the attempt is identical on every build.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The stub returns undefined. Every case in the hook expects either "Paris" or "unknown",
        // so the stub fails on the first call.
        const string Canonical = @"function cityOf(user) {
    // Use the lesson concept first, then refine.
}
";

        // A bare && chain is not enough to pass. For {} it yields undefined, and for null it
        // yields null, yet the hook compares with !== "unknown". The learner must add a fallback
        // after the chain. The null and undefined users come last, so a solution that reads
        // user.address directly throws a TypeError on those cases rather than returning a FAIL
        // message.
        const string Hook = @"function runTests() {
    if (typeof cityOf !== ""function"") return [""FAIL:no function named cityOf""];
    if (cityOf({ address: { city: ""Paris"" } }) !== ""Paris"") return [""FAIL:basic nested""];
    if (cityOf({}) !== ""unknown"") return [""FAIL:no address""];
    if (cityOf({ address: {} }) !== ""unknown"") return [""FAIL:address but no city""];
    if (cityOf(null) !== ""unknown"") return [""FAIL:null user""];
    if (cityOf(undefined) !== ""unknown"") return [""FAIL:undefined user""];
    return [""PASS:cityOf safely walks the chain""];
}";

        // The instruction text says to return "unknown", which matches the literal string the hook
        // compares against. Both must change together.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Nested objects is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
                "Define `cityOf(user)` that returns `user.address.city` if present, otherwise the string `\"unknown\"`.",
                "Use a guarded chain: check that `user` is an object, that `user.address` exists, and that it has a `city`.",
            },
            new[]
            {
                "Start with the idea: Nested objects. In plain words, describe what input goes in and what output should come out.",
                "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
                "Syntax skeleton: `function cityOf(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then fill in the placeholders.",
            },
            CodeTemplate: Canonical,
            TestCode: Hook,
            Seed: new Dictionary<string, object?>(),
            TutorialContent: null,
            CapturedLocals: null);
    }
}
