using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier02_Operators;

/// <summary>
/// Lesson 204 — Logical Operators.
///
/// Learning objective
/// ------------------
/// Combine bool conditions with `&&` (AND), `||` (OR), and unary `!`.
///
/// Pedagogy
/// --------
/// Two separate comparisons are hard to combine in a single `if` — students often write
/// two if-statements or abuse ternaries. `&&` and `||` let one expression answer “does
/// the whole rule hold?” without nesting ifs.
///
/// Second-Order Thinking
/// ---------------------
///   * Misconception: `(a > 1) | (b > 2)` — single `|` also works for bools in C#, but
///     `||` short-circuits (right side skipped when left is already true) and reads
///     clearer as “or”. Teach double operators for if-conditions.
///   * `!` flips a bool; applying it twice returns the original value.
/// </summary>
public sealed class Lesson204_Logical : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 204,
        Title: "Logical Operators",
        Description: "One condition is rarely enough — you often need AND, OR, and NOT. Logical operators let you combine `bool` values into richer yes/no rules.",
        Category: LessonCategory.Operators,
        Difficulty: 2,
        Prerequisites: new[] { 203 },
        Tags: new[] { "logical", "bool", "operators" },
        EstimatedMinutes: 6, Shape: LessonShape.MethodBody);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Lit emits lowercase C# keywords; bool.ToString() would give "True" and "False", which
        // would not compile inside the generated harness.
        static string Lit(bool x) => x ? "true" : "false";

        // rng.Next(0, 2) returns 0 or 1 because the upper bound is exclusive, so each flag is true
        // about half the time and all four input combinations occur.
        var a = rng.Next(0, 2) == 1;
        var bFlag = rng.Next(0, 2) == 1;
        // The expected results are computed here with the same operators the learner must use, so
        // the harness literals always agree with the instructions built from the same two flags.
        var bothTrue = a && bFlag;
        var eitherTrue = a || bFlag;
        var notA = !a;

        var instructions = new[]
        {
            "`&&` needs both sides true; `||` needs at least one true; `!` flips a single `bool`.",
            $"Declare a `bool` variable named `bothTrue` assigned to `{Lit(a)} && {Lit(bFlag)}`.",
            $"Declare a `bool` variable named `eitherTrue` assigned to `{Lit(a)} || {Lit(bFlag)}`.",
            $"Declare a `bool` variable named `negated` assigned to `!{Lit(a)}`."
        };

        var hints = new[]
        {
            "`&&` is AND (both must be true), `||` is OR (either can be true), `!` negates one value.",
            "Create three `bool` variables: combine two literals with `&&`, two with `||`, and prefix one with `!`.",
            "Shape: `bool bothTrue = ___ && ___;` `bool eitherTrue = ___ || ___;` `bool negated = !___;`"
        };

        var buggy = "// Combine bool literals with &&, ||, and !\n";

        var bothLocal = LookupLocalSnippet("bothTrue");
        var eitherLocal = LookupLocalSnippet("eitherTrue");
        var negLocal = LookupLocalSnippet("negated");

        // Each check sits in its own brace block, so every snippet's actualValue and pattern
        // variable stay scoped and the three lookups cannot collide.
        var inner = $$"""
{
    {{bothLocal}}
    if (actualValue is bool a && a == {{Lit(bothTrue)}}) results.Add("PASS: bothTrue == {{Lit(bothTrue)}}");
    else results.Add("FAIL: bothTrue expected {{Lit(bothTrue)}} got " + actualValue);
}
{
    {{eitherLocal}}
    if (actualValue is bool o && o == {{Lit(eitherTrue)}}) results.Add("PASS: eitherTrue == {{Lit(eitherTrue)}}");
    else results.Add("FAIL: eitherTrue expected {{Lit(eitherTrue)}} got " + actualValue);
}
{
    {{negLocal}}
    if (actualValue is bool n && n == {{Lit(notA)}}) results.Add("PASS: negated == {{Lit(notA)}}");
    else results.Add("FAIL: negated expected {{Lit(notA)}} got " + actualValue);
}
""";
        var wrapped = WrapTestBodyForLocals(inner);
        // The generated values are recorded both as bools and as the literal text shown in the
        // instructions.
        var inputs = new Dictionary<string, object?>
        {
            ["p"] = a,
            ["q"] = bFlag,
            ["pLit"] = Lit(a),
            ["qLit"] = Lit(bFlag)
        };

        return new BuiltAttempt(instructions, hints, buggy, wrapped, inputs, CapturedLocals: new[] { "bothTrue", "eitherTrue", "negated" });
    }
}
