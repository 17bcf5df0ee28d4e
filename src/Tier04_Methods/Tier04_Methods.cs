/*
 * Defines six method-writing lessons that follow one pattern. BuildAttempt writes a brief, hints
 * and a compilable starter template, and where needed it draws numbers from the given Random. It
 * then builds a test body for WrapTestBody that finds the learner's method on Solution by
 * reflection, invokes it on s, and appends PASS or FAIL lines to results. Drawn numbers appear in
 * the brief, the test literals or both, and are listed in the returned dictionary. The out and ref
 * lessons read their outputs back from the argument array after Invoke, and the overload lesson
 * looks methods up by parameter types.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier04_Methods
{
    // 401 — Return values.
    public sealed class Lesson401_ReturnValue : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 401,
            Title: "Return Value",
            Description: "Methods become reusable calculators when they return a result. You'll write a method that transforms input and sends the answer back with `return`.",
            Category: LessonCategory.Methods,
            Difficulty: 2,
            Prerequisites: new[] { 400 },
            Tags: new[] { "methods", "return" },
            EstimatedMinutes: 6,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RoslynCSharp,
            Shape: LessonShape.ClassMembers);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // factor lies in 2..9. Because it is at least 2, a method that returns n unchanged
            // fails at probe 1, where the expected value is at least 2.
            var factor = rng.Next(2, 10);

            var brief = new[]
            {
                "A method's return type tells callers what kind of value they get back; `return` exits and delivers it.",
                "Write a public method: `public int Multiply(int n)`",
                $"Return `n` multiplied by `{factor}`.",
            };
            var hints = new[]
            {
                "`return` ends the method immediately and passes a value back to whoever called it.",
                "Multiply the parameter `n` by the factor shown in the instructions, then return that product.",
                "Shape: `return n * ___;` — replace the blank with the factor from the instructions.",
            };

            // The starter returns 0, so it passes only the probe 0 until it is edited.
            const string template = "public int Multiply(int n)\n{\n    // return n times the factor from the instructions\n    return 0;\n}";

            // The expected value is computed inside the test from p and the baked-in factor. With
            // factor 4 the probes expect 0, 4, 12, 28, 60. The pattern actual is int v turns a
            // null or non-int result into a FAIL line instead of a cast exception.
            var tests = WrapTestBody(
                $$"""
                var method = typeof(Solution).GetMethod("Multiply");
                if (method == null) { results.Add("FAIL: method 'Multiply' not found"); return results.ToArray(); }
                int[] probes = { 0, 1, 3, 7, 15 };
                foreach (var p in probes)
                {
                    var expected = p * {{factor}};
                    var actual = method.Invoke(s, new object[] { p });
                    if (actual is int v && v == expected) results.Add("PASS: Multiply(" + p + ") == " + expected);
                    else results.Add("FAIL: Multiply(" + p + ") expected " + expected + " but got " + actual);
                }
                """);

            return new BuiltAttempt(brief, hints, template, tests, new Dictionary<string, object?> { ["factor"] = factor });
        }
    }

    // 402 — Multiple parameters.
    public sealed class Lesson402_MultiParam : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 402,
            Title: "Multiple Parameters",
            Description: "Real methods often need more than one input. Parameters are how callers pass data in — like width and height for an area.",
            Category: LessonCategory.Methods,
            Difficulty: 2,
            Prerequisites: new[] { 401 },
            Tags: new[] { "methods", "parameters" },
            EstimatedMinutes: 6,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RoslynCSharp,
            Shape: LessonShape.ClassMembers);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The brief and hints are fixed; only one test probe varies between attempts.
            var brief = new[]
            {
                "List multiple parameters in the parentheses, each with its type — order matters.",
                "Write a public method: `public int Area(int width, int height)`",
                "Return the product `width * height`.",
            };
            var hints = new[]
            {
                "Parameters are local names inside the method — use them on the right side of `return`.",
                "Area is width times height; both parameters are already `int`.",
                "Shape: `return width * height;`",
            };

            const string template = "public int Area(int width, int height)\n{\n    // return the product of the two parameters\n    return 0;\n}";

            // w and h are each drawn from 2..19, giving one randomized probe among the fixed ones.
            // For example, w 6 and h 13 expect 78.
            var w = rng.Next(2, 20);
            var h = rng.Next(2, 20);

            // The parameter-count check records its result without returning, so the probes still
            // run after it. The probe (1,1) expects 1 and (10,10) expects 100, which separates a
            // product from a sum (2 and 20).
            var tests = WrapTestBody(
                $$"""
                var method = typeof(Solution).GetMethod("Area");
                if (method == null) { results.Add("FAIL: method 'Area' not found"); return results.ToArray(); }
                var ps = method.GetParameters();
                if (ps.Length != 2) results.Add("FAIL: Area must take 2 parameters but takes " + ps.Length);
                else results.Add("PASS: Area takes 2 parameters");
                (int, int)[] probes = { (1, 1), (3, 5), ({{w}}, {{h}}), (10, 10) };
                foreach (var (a, b) in probes)
                {
                    var expected = a * b;
                    var actual = method.Invoke(s, new object[] { a, b });
                    if (actual is int v && v == expected) results.Add("PASS: Area(" + a + "," + b + ") == " + expected);
                    else results.Add("FAIL: Area(" + a + "," + b + ") expected " + expected + " but got " + actual);
                }
                """);

            return new BuiltAttempt(brief, hints, template, tests, new Dictionary<string, object?> { ["w"] = w, ["h"] = h });
        }
    }

    // 403 — Overloading.
    public sealed class Lesson403_Overloading : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 403,
            Title: "Method Overloading",
            Description: "One name, different parameter lists — that's overloading. `Max` for ints and `Max` for doubles share a name but the compiler picks the right version.",
            Category: LessonCategory.Methods,
            Difficulty: 3,
            Prerequisites: new[] { 402 },
            Tags: new[] { "methods", "overloading" },
            EstimatedMinutes: 8,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RoslynCSharp,
            Shape: LessonShape.ClassMembers);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var brief = new[]
            {
                "Overloading means the same method name with different parameter types — the compiler chooses by the arguments.",
                "Write two overloads:",
                "  `public int Max(int a, int b)` — return the larger of `a` and `b`.",
                "  `public double Max(double a, double b)` — return the larger of `a` and `b`.",
            };
            var hints = new[]
            {
                "Two methods can share a name as long as their **parameter lists** differ in number, types, or order. The compiler picks the right one at the call site based on the argument types.",
                "`Math.Max(a, b)` already knows how to return the larger of two `int`s or two `double`s — your overloads can each be a one-line expression-bodied member that delegates to it.",
                "If you'd rather write the comparison yourself, the basic shape is `if (a > b) return a; else return b;` — just don't forget you need both overloads.",
            };

            // Both overloads in the starter return 0, so the template compiles with both
            // signatures present and the tests reach the probes rather than the not-found exits.
            const string template = "public int Max(int a, int b)\n{\n    // return the larger int\n    return 0;\n}\n\npublic double Max(double a, double b)\n{\n    // return the larger double\n    return 0;\n}";

            // This raw string has no $ prefix because nothing is interpolated, so its braces are
            // plain C#. GetMethod by name alone throws AmbiguousMatchException when two overloads
            // exist. Passing a Type array selects exactly one, and it returns null if that exact
            // signature is absent, which ends the run early. The int probes cover equal inputs,
            // negatives and either argument being larger. The double results are compared within
            // 0.001.
            var tests = WrapTestBody(
                """
                var intMax = typeof(Solution).GetMethod("Max", new Type[] { typeof(int), typeof(int) });
                var dblMax = typeof(Solution).GetMethod("Max", new Type[] { typeof(double), typeof(double) });
                if (intMax == null) { results.Add("FAIL: int overload 'Max(int,int)' not found"); return results.ToArray(); }
                if (dblMax == null) { results.Add("FAIL: double overload 'Max(double,double)' not found"); return results.ToArray(); }
                results.Add("PASS: both overloads exist");

                (int, int, int)[] iProbes = { (1, 2, 2), (5, 5, 5), (-3, -9, -3), (100, 50, 100) };
                foreach (var (a, b, exp) in iProbes)
                {
                    var actual = intMax.Invoke(s, new object[] { a, b });
                    if (actual is int v && v == exp) results.Add("PASS: Max(" + a + "," + b + ") == " + exp);
                    else results.Add("FAIL: Max(" + a + "," + b + ") expected " + exp + " but got " + actual);
                }

                (double, double, double)[] dProbes = { (1.5, 2.5, 2.5), (0.1, 0.1, 0.1), (-3.7, 2.0, 2.0) };
                foreach (var (a, b, exp) in dProbes)
                {
                    var actual = dblMax.Invoke(s, new object[] { a, b });
                    if (actual is double dv && Math.Abs(dv - exp) < 0.001) results.Add("PASS: Max(" + a + "," + b + ") == " + exp);
                    else results.Add("FAIL: Max(" + a + "," + b + ") expected " + exp + " but got " + actual);
                }
                """);

            // Nothing is drawn for this lesson, so the parameter dictionary is empty.
            return new BuiltAttempt(brief, hints, template, tests, new Dictionary<string, object?>());
        }
    }

    // 404 — Out parameters.
    public sealed class Lesson404_OutParam : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 404,
            Title: "Out Parameters",
            Description: "Sometimes you need two outputs: did it work, and what was the result? `out` parameters power the Try-pattern — safe division without crashing on zero.",
            Category: LessonCategory.Methods,
            Difficulty: 3,
            Prerequisites: new[] { 402 },
            Tags: new[] { "methods", "out" },
            EstimatedMinutes: 8,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RoslynCSharp,
            Shape: LessonShape.ClassMembers);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var brief = new[]
            {
                "`out` lets a method write back an extra value; the `bool` return tells the caller whether it succeeded.",
                "Write a public method: `public bool TryDivide(int numerator, int denominator, out int quotient)`",
                "If `denominator` is `0`, set `quotient` to `0` and return `false`.",
                "Otherwise, set `quotient` to `numerator / denominator` and return `true`.",
            };
            var hints = new[]
            {
                "Return `false` when division by zero; otherwise set `quotient` and return `true`.",
                "You must assign `quotient` on every path before returning — `out` requires it.",
                "Shape: `if (denominator == 0) { quotient = 0; return false; } quotient = ___; return true;`",
            };

            // The starter assigns quotient before anything else. That satisfies the rule that an
            // out parameter must be assigned before the method returns, so the template compiles.
            const string template = "public bool TryDivide(int numerator, int denominator, out int quotient)\n{\n    quotient = 0;\n    // guard zero, else set quotient and return true\n    return false;\n}";

            // n lies in 10..99 and d in 2..9. Because d is never 0, this pair always exercises the
            // success path.
            var n = rng.Next(10, 100);
            var d = rng.Next(2, 10);
            // Integer division truncates toward zero, so n 47 and d 5 give an expected quotient of
            // 9.
            var expectedQ = n / d;

            // The 0 in the out slot is only a placeholder. After Invoke, reflection writes the
            // method's quotient back into args[2], which is where the test reads it. The
            // zero-denominator case uses a new array with 0 as the denominator and checks that the
            // call returns false and the out value is 0.
            var tests = WrapTestBody(
                $$"""
                var method = typeof(Solution).GetMethod("TryDivide");
                if (method == null) { results.Add("FAIL: method 'TryDivide' not found"); return results.ToArray(); }
                var args = new object?[] { {{n}}, {{d}}, 0 };
                var result = method.Invoke(s, args);
                if (result is bool rb && rb) results.Add("PASS: TryDivide({{n}},{{d}}) returns true");
                else results.Add("FAIL: TryDivide({{n}},{{d}}) expected true but got " + result);
                if (args[2] is int q && q == {{expectedQ}}) results.Add("PASS: out quotient == {{expectedQ}}");
                else results.Add("FAIL: out quotient expected {{expectedQ}} but got " + args[2]);

                args = new object?[] { {{n}}, 0, 0 };
                result = method.Invoke(s, args);
                if (result is bool rz && !rz) results.Add("PASS: TryDivide({{n}},0) returns false");
                else results.Add("FAIL: TryDivide({{n}},0) expected false but got " + result);
                if (args[2] is int qz && qz == 0) results.Add("PASS: out quotient == 0 when divide-by-zero");
                else results.Add("FAIL: out quotient expected 0 on divide-by-zero but got " + args[2]);
                """);

            // expectedQ is not stored because it follows from n and d.
            return new BuiltAttempt(brief, hints, template, tests, new Dictionary<string, object?> { ["n"] = n, ["d"] = d });
        }
    }

    // 405 — Ref parameters.
    public sealed class Lesson405_RefParam : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 405,
            Title: "Ref Parameters",
            Description: "Normally methods only see a copy of a value. `ref` passes the real variable so the method can change what the caller holds — like bumping a score in place.",
            Category: LessonCategory.Methods,
            Difficulty: 3,
            Prerequisites: new[] { 404 },
            Tags: new[] { "methods", "ref" },
            EstimatedMinutes: 7,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RoslynCSharp,
            Shape: LessonShape.ClassMembers);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // delta lies in 2..19 and start in 10..49. after is computed once here and baked into
            // the test as a literal, so start 30 and delta 7 expect 37.
            var delta = rng.Next(2, 20);
            var start = rng.Next(10, 50);
            var after = start + delta;

            var brief = new[]
            {
                "`ref` means the parameter is the caller's variable itself, not a copy — changes stick after the call.",
                "Write a public method: `public void Bump(ref int value)`",
                $"The method must increase `value` by `{delta}` in place.",
            };
            var hints = new[]
            {
                "With `ref`, updating `value` inside the method updates the caller's variable too.",
                "Increase `value` by the delta amount from the instructions.",
                "Shape: `value += ___;` inside `public void Bump(ref int value)`",
            };

            const string template = "public void Bump(ref int value)\n{\n    // add the delta to value in place\n}";

            // IsByRef confirms the single parameter is passed by reference. After Invoke,
            // reflection writes the updated value back into args[0], where the test reads it. The
            // signature check records its result without returning, so the value check still runs.
            var tests = WrapTestBody(
                $$"""
                var method = typeof(Solution).GetMethod("Bump");
                if (method == null) { results.Add("FAIL: method 'Bump' not found"); return results.ToArray(); }
                var ps = method.GetParameters();
                if (ps.Length != 1 || !ps[0].ParameterType.IsByRef) results.Add("FAIL: Bump must take a single ref int parameter");
                else results.Add("PASS: Bump signature is correct");
                var args = new object?[] { {{start}} };
                method.Invoke(s, args);
                if (args[0] is int v && v == {{after}}) results.Add("PASS: value became {{after}} after Bump({{start}})");
                else results.Add("FAIL: value expected {{after}} but was " + args[0]);
                """);

            // Only delta and start are stored; after follows from them.
            return new BuiltAttempt(brief, hints, template, tests, new Dictionary<string, object?> { ["delta"] = delta, ["start"] = start });
        }
    }

    // 406 — Expression-bodied members.
    public sealed class Lesson406_ExpressionBodied : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 406,
            Title: "Expression-Bodied Members",
            Description: "When a method is just one expression, C# lets you write it on one line with `=>`. It's shorthand — same behavior, less visual noise.",
            Category: LessonCategory.Methods,
            Difficulty: 2,
            Prerequisites: new[] { 401 },
            Tags: new[] { "methods", "expression-bodied", "modern" },
            EstimatedMinutes: 5,
            Kind: LessonKind.Challenge,
            Runtime: LessonGradingRuntime.RoslynCSharp,
            Shape: LessonShape.ClassMembers);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var brief = new[]
            {
                "Expression-bodied methods use `=>` instead of `{ return ...; }` when the body is a single expression.",
                "Write a public method `Square` that takes one `int` parameter `n` and returns `n` squared.",
                "Use the **expression-bodied** form (`=>`) introduced in this lesson — not the traditional `{ return ...; }` body.",
            };
            var hints = new[]
            {
                "Shape: `public <ReturnType> <Name>(<params>) => <expression>;`. The `=>` (sometimes called the lambda arrow) replaces the curly-brace body and the `return` keyword.",
                "Expression-bodied methods are idiomatic in modern C# whenever the body is a single expression — they read like math and avoid the visual weight of `{ }`.",
                "Shape: `public int Square(int n) => ___ * ___;` — multiply the parameter by itself.",
            };

            // The starter's first line is a C# comment inside the string, and the => body returns
            // 0, so it compiles and passes only the probe 0.
            const string template = "// One expression after => — replace 0 with n squared\npublic int Square(int n) => 0;";

            // The expected value is p * p computed in the test. The probe -5 expects 25, checking
            // that squaring a negative gives a positive result, and the largest probe, 12, expects
            // 144.
            var tests = WrapTestBody(
                """
                var method = typeof(Solution).GetMethod("Square");
                if (method == null) { results.Add("FAIL: method 'Square' not found"); return results.ToArray(); }
                int[] probes = { 0, 1, 3, 7, 12, -5 };
                foreach (var p in probes)
                {
                    var expected = p * p;
                    var actual = method.Invoke(s, new object[] { p });
                    if (actual is int v && v == expected) results.Add("PASS: Square(" + p + ") == " + expected);
                    else results.Add("FAIL: Square(" + p + ") expected " + expected + " but got " + actual);
                }
                """);

            // Nothing is drawn for this lesson, so the parameter dictionary is empty.
            return new BuiltAttempt(brief, hints, template, tests, new Dictionary<string, object?>());
        }
    }
}
