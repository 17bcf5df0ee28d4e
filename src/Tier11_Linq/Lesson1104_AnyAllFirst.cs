/*
 * Builds the LINQ Any/All/FirstOrDefault lesson: instructions, hints, a starter with three stub
 * methods, and one reflection test snippet covering all three. Each method gets a pair of cases
 * with different expected answers. A stub that returns a fixed result therefore passes at most one
 * case of its pair.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier11_Linq;

public sealed class Lesson1104_AnyAllFirst : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1104,
        Title: "LINQ Any / All / First",
        Description: "Ask quick yes/no questions about a list — Any, All, and FirstOrDefault answer without scanning more than necessary.",
        Category: LessonCategory.Linq,
        Difficulty: 3,
        Prerequisites: new[] { 1100 },
        Tags: new[] { "linq", "any", "all", "first" },
        EstimatedMinutes: 7);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var body = new List<string>
        {
            "Sometimes you don't need the whole list — just answers like \"any even?\" or \"all positive?\"",
            "`public bool HasEven(List<int> nums)` — true if **any** element is even (`Any`).",
            "`public bool AllPositive(List<int> nums)` — true only if **every** element is > 0 (`All`).",
            "`public int FirstOrZero(List<int> nums)` — first element, or `0` when empty (`FirstOrDefault`)."
        };

        var tips = new List<string>
        {
            "`Any` + lambda: `nums.Any(x => x % 2 == ___)` — stops as soon as one matches.",
            "`All` + lambda: `nums.All(x => x > ___)` — one failure makes the whole result false.",
            "Empty list? `FirstOrDefault()` returns the default for `int`, which is ___."
        };

        // The stubs return false, false and 0. These happen to pass HasEven([1,3,5]),
        // AllPositive([1,0,3]) and FirstOrZero([]), but none of the other three checks.
        var template = """
public bool HasEven(System.Collections.Generic.List<int> nums)
{
    // Any — at least one match?
    return false;
}

public bool AllPositive(System.Collections.Generic.List<int> nums)
{
    // All — every element must pass
    return false;
}

public int FirstOrZero(System.Collections.Generic.List<int> nums)
{
    // FirstOrDefault — safe when the list might be empty
    return 0;
}
""";

        // All three methods are looked up before any call, so one missing method stops the test
        // with a single FAIL. The AllPositive inputs pin the boundary: [1,0,3] must be false, so x
        // >= 0 fails while x > 0 passes. The empty list for FirstOrZero must give 0, which is
        // default(int); First() would throw there instead.
        var testBody = WrapTestBody("""
var any = typeof(Solution).GetMethod("HasEven");
var all = typeof(Solution).GetMethod("AllPositive");
var first = typeof(Solution).GetMethod("FirstOrZero");
if (any == null || all == null || first == null) { results.Add("FAIL: missing method"); return results.ToArray(); }

if (any.Invoke(s, new object?[] { new List<int> { 1, 3, 5 } }) is bool a1 && !a1) results.Add("PASS: HasEven([1,3,5]) == false");
else results.Add("FAIL: HasEven([1,3,5]) expected false");
if (any.Invoke(s, new object?[] { new List<int> { 1, 4, 5 } }) is bool a2 && a2) results.Add("PASS: HasEven([1,4,5]) == true");
else results.Add("FAIL: HasEven([1,4,5]) expected true");

if (all.Invoke(s, new object?[] { new List<int> { 1, 2, 3 } }) is bool b1 && b1) results.Add("PASS: AllPositive([1,2,3]) == true");
else results.Add("FAIL: AllPositive([1,2,3]) expected true");
if (all.Invoke(s, new object?[] { new List<int> { 1, 0, 3 } }) is bool b2 && !b2) results.Add("PASS: AllPositive([1,0,3]) == false");
else results.Add("FAIL: AllPositive([1,0,3]) expected false");

if (first.Invoke(s, new object?[] { new List<int> { 7, 9 } }) is int f1 && f1 == 7) results.Add("PASS: FirstOrZero([7,9]) == 7");
else results.Add("FAIL: FirstOrZero([7,9]) expected 7");
if (first.Invoke(s, new object?[] { new List<int>() }) is int f2 && f2 == 0) results.Add("PASS: FirstOrZero([]) == 0");
else results.Add("FAIL: FirstOrZero([]) expected 0");
""");

        return new BuiltAttempt(body, tips, template, testBody, new Dictionary<string, object>(), null);
    }
}
