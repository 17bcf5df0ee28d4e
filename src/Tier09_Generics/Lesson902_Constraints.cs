/*
 * Builds the generic-constraints lesson. It provides instructions and hints about where T :
 * IComparable<T>, plus a starter BigOf that compiles thanks to the constraint but returns default.
 * A reflection test closes BigOf over int and over string and checks that the larger argument
 * comes back in each case.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier09_Generics;

public sealed class Lesson902_Constraints : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 902,
        Title: "Generic Constraints",
        Description: "Sometimes T needs superpowers — a constraint tells the compiler which methods T is allowed to use.",
        Category: LessonCategory.Generics,
        Difficulty: 4,
        Prerequisites: new[] { 900 },
        Tags: new[] { "generics", "constraints" },
        EstimatedMinutes: 9);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var body = new List<string>
        {
            "Bare `T` can't call arbitrary methods — the compiler doesn't know what `T` is yet.",
            "Write `public T BigOf<T>(T a, T b) where T : IComparable<T>` and return whichever value is larger.",
            "Use `a.CompareTo(b)` — the constraint guarantees that method exists."
        };

        var tips = new List<string>
        {
            "The `where T : IComparable<T>` clause goes after the parameter list.",
            "`CompareTo` returns negative, zero, or positive — compare that result to ___ to pick the bigger value.",
            "Without the constraint, `CompareTo` won't compile — C# needs proof that `T` supports comparison."
        };

        // Unchanged, the starter returns 0 for int and null for string, so both test cases fail
        // until the result of CompareTo decides the return.
        var template = """
public T BigOf<T>(T a, T b) where T : System.IComparable<T>
{
    // constraint unlocks CompareTo on T
    return default(T)!;
}
""";

        // The int case passes 7 and 3 and expects 7. The string case passes "banana" and "apple"
        // and expects "banana", because string.CompareTo orders "banana" after "apple". As in the
        // lesson before, IsGenericMethodDefinition must hold before MakeGenericMethod is called.
        var testBody = WrapTestBody("""
var method = typeof(Solution).GetMethod("BigOf");
if (method == null || !method.IsGenericMethodDefinition) { results.Add("FAIL: generic 'BigOf' not found"); return results.ToArray(); }
var intMethod = method.MakeGenericMethod(typeof(int));
var iActual = intMethod.Invoke(s, new object?[] { 7, 3 });
if (iActual is int ii && ii == 7) results.Add("PASS: BigOf<int>(7, 3) == 7");
else results.Add("FAIL: BigOf<int>(7,3) expected 7 got " + iActual);
var strMethod = method.MakeGenericMethod(typeof(string));
var sActual = strMethod.Invoke(s, new object?[] { "banana", "apple" });
if ((sActual as string) == "banana") results.Add("PASS: BigOf<string>('banana','apple') == 'banana'");
else results.Add("FAIL: BigOf<string> expected 'banana' got " + sActual);
""");

        return new BuiltAttempt(body, tips, template, testBody, new Dictionary<string, object>(), null);
    }
}
