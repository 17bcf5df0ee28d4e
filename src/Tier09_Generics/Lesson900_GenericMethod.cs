/*
 * Builds the generic-method lesson. BuildAttempt assembles instruction lines, hints, a starter
 * template and a reflection-based test snippet, then packs them into a BuiltAttempt. The test
 * looks up First on Solution and closes it over int and over string with MakeGenericMethod, so the
 * same student body runs under two type arguments. Nothing here uses rng, so every attempt is
 * identical.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier09_Generics;

public sealed class Lesson900_GenericMethod : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 900,
        Title: "Generic Method",
        Description: "One method can work with ints, strings, or anything else — you just teach C# a placeholder type T. That's the power of generics.",
        Category: LessonCategory.Generics,
        Difficulty: 4,
        Prerequisites: new[] { 502 },
        Tags: new[] { "generics", "type-parameters" },
        EstimatedMinutes: 8);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var body = new List<string>
        {
            "Generics let you write **one** method that behaves correctly for any element type — the compiler fills in `T` at each call site.",
            "Write a public generic method: `public T First<T>(List<T> list)`.",
            "Return the first element. If the list is empty, return `default(T)` (`0` for `int`, `null` for reference types).",
            "Tests call your method with both `List<int>` and `List<string>` — same body, different `T`."
        };

        var tips = new List<string>
        {
            "Declare the type parameter in angle brackets after the method name: `public ___ First<___>(List<___> list)`.",
            "Check whether the list has any items **before** indexing — an empty list cannot use `[0]`.",
            "When empty, return `default(T)!` — C#'s way of saying \"the default value for whatever T is.\""
        };

        // The starter returns default(T)!, where the ! silences the nullable warning for a
        // reference T. Unchanged, it yields 0 for int and null for string, so it passes only the
        // empty-list check below.
        var template = """
public T First<T>(System.Collections.Generic.List<T> list)
{
    // T is a stand-in — same logic whether T is int, string, or anything else
    return default(T)!;
}
""";

        // IsGenericMethodDefinition rejects a non-generic First, which MakeGenericMethod could not
        // close. Invoke returns object, so results are unboxed with is-patterns. The snippet uses
        // s and results without declaring them, so it relies on the code WrapTestBody places
        // around it.
        var testBody = WrapTestBody("""
var method = typeof(Solution).GetMethod("First");
if (method == null || !method.IsGenericMethodDefinition) { results.Add("FAIL: generic method 'First<T>' not found"); return results.ToArray(); }
var intMethod = method.MakeGenericMethod(typeof(int));
var strMethod = method.MakeGenericMethod(typeof(string));
var intResult = intMethod.Invoke(s, new object?[] { new List<int> { 42, 7 } });
if (intResult is int iv && iv == 42) results.Add("PASS: First<int> returns 42");
else results.Add("FAIL: First<int> expected 42 got " + intResult);
var strResult = strMethod.Invoke(s, new object?[] { new List<string> { "hello", "world" } });
if (strResult as string == "hello") results.Add("PASS: First<string> returns 'hello'");
else results.Add("FAIL: First<string> expected 'hello' got " + strResult);
var emptyResult = intMethod.Invoke(s, new object?[] { new List<int>() });
if (emptyResult is int ez && ez == 0) results.Add("PASS: First<int>(empty) returns default (0)");
else results.Add("FAIL: First<int>(empty) expected 0 got " + emptyResult);
""");

        return new BuiltAttempt(body, tips, template, testBody, new Dictionary<string, object>(), null);
    }
}
