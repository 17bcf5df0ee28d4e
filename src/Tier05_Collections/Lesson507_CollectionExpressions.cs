/*
 * Builds a collection-expression exercise. BuildAttempt draws three values for an int[] field xs
 * and four for a List<int> field ys. It then writes a reflection test that checks each field
 * exists, has exactly the required type, and holds the drawn values in order. Type checks and
 * value checks are reported separately, so a field with the wrong type still gets its own value
 * result. The values read with GetValue come from the instance s.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier05_Collections;

/// <summary>
/// Lesson 507 – Collection Expressions (<c>[1, 2, 3]</c>).
/// C# 12 syntax. The learner writes <c>int[] xs = [1, 2, 3];</c> and
/// <c>List&lt;int&gt; ys = [4, 5, 6];</c> and the test verifies the
/// values match. Demonstrates that the same <c>[ ... ]</c> syntax
/// works for both arrays and collections.
/// </summary>
public sealed class Lesson507_CollectionExpressions : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 507,
        Title: "Collection Expressions [1, 2, 3]",
        Description: "C# 12's `[1, 2, 3]` syntax works for arrays and lists alike — " +
                 "less typing than `new int[] { }`. It's the modern shortcut you'll see in fresh code.",
        Category: LessonCategory.Collections,
        Difficulty: 2,
        Prerequisites: new[] { 506 },
        Tags: new[] { "collections", "csharp-12", "modern", "collection-expression" },
        EstimatedMinutes: 5);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Array values are 1..49 and list values are 50..99, so the two ranges never overlap, and
        // values placed in the wrong field cannot match. Repeats within one field are allowed, so
        // the order check still matters.
        var arrayValues = new[] { rng.Next(1, 50), rng.Next(1, 50), rng.Next(1, 50) };
        var listValues = new[] { rng.Next(50, 100), rng.Next(50, 100), rng.Next(50, 100), rng.Next(50, 100) };
        var arrayLit = string.Join(", ", arrayValues);
        var listLit = string.Join(", ", listValues);

        var instructions = new[]
        {
            "Collection expressions use `[ ... ]` — the compiler builds an array or list from the field's type.",
            "C# 12 introduced **collection expressions** — the same `[a, b, c]` syntax now works for arrays, `List<T>`, `Span<T>`, and most other collection types. The compiler picks the right initializer based on the target type.",
            $"Declare a `public` `int[]` field named `xs` containing exactly `{arrayLit}` (in order).",
            $"Declare a `public` `List<int>` field named `ys` containing exactly `{listLit}` (in order).",
            "Use the **collection expression** form (`[ ... ]`) for *both* fields — not the older `new int[] { ... }` or `new List<int> { ... }` shapes."
        };
        var hints = new[]
        {
            "Shape: `public <Type> <name> = [<value>, <value>, ...];`. The compiler infers whether to allocate an array or a list from the field's declared type.",
            "Same syntax, different result types: `int[] xs = [1, 2, 3];` allocates a `int[]`; `List<int> ys = [1, 2, 3];` allocates a `List<int>`.",
            "An empty collection expression `[]` works too — useful as a safer alternative to `Array.Empty<T>()` and `new List<T>()`."
        };
        // The starter holds only a comment, so it declares neither field, and the test stops at
        // the first missing-field FAIL, for xs.
        var replace =
@"// public int[] xs = [ ... ];  public List<int> ys = [ ... ];
";
        // Both expected sequences are built as int[]; SequenceEqual compares only the elements, so
        // the List<int> ys can be checked against an array. If a field has another type, the as
        // casts give null, which the FAIL message prints as null instead of throwing.
        var testBody = WrapTestBody($@"var xsField = typeof(Solution).GetField(""xs"");
var ysField = typeof(Solution).GetField(""ys"");
if (xsField == null) {{ results.Add(""FAIL: field 'xs' not found""); return results.ToArray(); }}
if (ysField == null) {{ results.Add(""FAIL: field 'ys' not found""); return results.ToArray(); }}
if (xsField.FieldType != typeof(int[])) results.Add(""FAIL: xs must be int[] (was "" + xsField.FieldType.Name + "")"");
else results.Add(""PASS: xs is int[]"");
if (ysField.FieldType != typeof(List<int>)) results.Add(""FAIL: ys must be List<int> (was "" + ysField.FieldType.Name + "")"");
else results.Add(""PASS: ys is List<int>"");
var xs = xsField.GetValue(s) as int[];
var ys = ysField.GetValue(s) as List<int>;
int[] expectedXs = new int[] {{ {arrayLit} }};
int[] expectedYs = new int[] {{ {listLit} }};
if (xs != null && xs.SequenceEqual(expectedXs)) results.Add(""PASS: xs == [{arrayLit}]"");
else results.Add(""FAIL: xs expected [{arrayLit}] but got ["" + (xs == null ? ""null"" : string.Join("","", xs)) + ""]"");
if (ys != null && ys.SequenceEqual(expectedYs)) results.Add(""PASS: ys == [{listLit}]"");
else results.Add(""FAIL: ys expected [{listLit}] but got ["" + (ys == null ? ""null"" : string.Join("","", ys)) + ""]"");");

        // Stores both the raw values and their comma-joined literals; the literals are the exact
        // text used in the instructions and in the test messages.
        var details = new Dictionary<string, object?>
        {
            ["arrayValues"] = arrayValues,
            ["listValues"]  = listValues,
            ["arrayLit"]    = arrayLit,
            ["listLit"]     = listLit
        };
        return new BuiltAttempt(instructions, hints, replace, testBody, details);
    }
}
