/*
 * Defines lesson 709's metadata and builds an attempt checking that a learner's Mission class
 * declares Destination (string) and DistanceMillionKm (int) as required, init-only properties. A
 * random planet and distance are chosen, and the planet is escaped for the generated code. Both go
 * into the test body as literals and come back out as parameters. The test checks types, then
 * RequiredMemberAttribute on each property, then IsExternalInit on each setter. Finally it sets
 * both values on an instance built without running any constructor and reads them back.
 */
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    // Tier 7 — Classes (properties & class-level concepts)
    public sealed class Lesson709_RequiredMembers : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 709,
            Title: "Required Members",
            Description: "Forgot to set a critical field? `required` catches it at compile time. Paired with `init`, it's a shorter, safer alternative to long constructor parameter lists.",
            Category: LessonCategory.Classes,
            Difficulty: 3,
            Prerequisites: [708],
            Tags: ["properties", "required", "csharp-11", "modern"],
            EstimatedMinutes: 6,
            Runtime: LessonGradingRuntime.RoslynCSharp);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // One of six fixed planet names; the escaped form below is the one used inside the
            // test's string literals.
            var planet = Pick(rng, new[] { "Mercury", "Venus", "Earth", "Mars", "Jupiter", "Saturn" });
            var escaped = EscapeCs(planet);
            // Random.Next excludes 999, so the distance is 1 to 998, e.g. 227; it is written into
            // the test as a bare int literal, so no escaping is needed.
            var distance = rng.Next(1, 999);

            var instructions = new[]
            {
                "`required` forces callers to set the property in an object initializer; `init` keeps it fixed afterward.",
                "Declare a `public class` named `Mission` with two properties:",
                "  • `public required string Destination { get; init; }`",
                "  • `public required int DistanceMillionKm { get; init; }`",
                "**Both** properties must use `required` *and* `init` together. `required` tells the compiler \"every caller must set this in their object initializer.\" `init` keeps it immutable after construction.",
                "Don't write a constructor — the whole point of `required` is to remove the boilerplate of constructor parameters that only forward to properties.",
            };
            var hints = new[]
            {
                "Modifier order: `public required string Destination { get; init; }`. Putting `required` before the type is the conventional placement.",
                "If a caller writes `new Mission()` *without* setting both properties in the initializer, the compiler errors out with \"Required member 'X' must be set in the object initializer.\"",
                "`required` only enforces the rule at compile time. Reflection (which is what our test uses) bypasses that check, so the test allocates a `Mission` and sets the fields by hand to confirm the shape — your job is to declare the modifier correctly.",
            };

            var starterCode =
                "public class Mission\n" +
                "{\n" +
                "    // public required string Destination { get; init; }\n" +
                "    // public required int DistanceMillionKm { get; init; }\n" +
                "}";

            // A wrong type or missing property ends the run at once, but each required or init
            // FAIL is recorded and the run continues. The required modifier appears as
            // RequiredMemberAttribute in the property's attribute data and is matched by full type
            // name. For init, ?. with ?? false makes a property without a public setter count as
            // not init instead of throwing. GetUninitializedObject skips constructors and field
            // initializers, so the compile-time required rule does not apply. The last check
            // passes only when both values read back, e.g. "Mars" and 227.
            var wrapped = WrapTestBody(
                "var nested = typeof(Solution).GetNestedType(\"Mission\");\n" +
                "if (nested == null) { results.Add(\"FAIL: class 'Mission' not found\"); return results.ToArray(); }\n" +
                "\n" +
                "var dest = nested.GetProperty(\"Destination\");\n" +
                "var dist = nested.GetProperty(\"DistanceMillionKm\");\n" +
                "if (dest == null || dest.PropertyType != typeof(string)) { results.Add(\"FAIL: Destination must be a public string property\"); return results.ToArray(); }\n" +
                "if (dist == null || dist.PropertyType != typeof(int)) { results.Add(\"FAIL: DistanceMillionKm must be a public int property\"); return results.ToArray(); }\n" +
                "\n" +
                "// 'required' is exposed on the metadata via System.Runtime.CompilerServices.RequiredMemberAttribute.\n" +
                "var requiredAttr = \"System.Runtime.CompilerServices.RequiredMemberAttribute\";\n" +
                "bool destRequired = dest.GetCustomAttributesData().Any(a => a.AttributeType.FullName == requiredAttr);\n" +
                "bool distRequired = dist.GetCustomAttributesData().Any(a => a.AttributeType.FullName == requiredAttr);\n" +
                "if (destRequired) results.Add(\"PASS: Destination is marked 'required'\");\n" +
                "else results.Add(\"FAIL: Destination is missing the 'required' modifier\");\n" +
                "if (distRequired) results.Add(\"PASS: DistanceMillionKm is marked 'required'\");\n" +
                "else results.Add(\"FAIL: DistanceMillionKm is missing the 'required' modifier\");\n" +
                "\n" +
                "// Both setters must be init-only (per the lesson's coupling with 708).\n" +
                "var destInit = dest.GetSetMethod()?.ReturnParameter.GetRequiredCustomModifiers()\n" +
                "    .Any(m => m.FullName == \"System.Runtime.CompilerServices.IsExternalInit\") ?? false;\n" +
                "var distInit = dist.GetSetMethod()?.ReturnParameter.GetRequiredCustomModifiers()\n" +
                "    .Any(m => m.FullName == \"System.Runtime.CompilerServices.IsExternalInit\") ?? false;\n" +
                "if (destInit) results.Add(\"PASS: Destination uses 'init' (not regular 'set')\");\n" +
                "else results.Add(\"FAIL: Destination should use 'init' alongside 'required'\");\n" +
                "if (distInit) results.Add(\"PASS: DistanceMillionKm uses 'init' (not regular 'set')\");\n" +
                "else results.Add(\"FAIL: DistanceMillionKm should use 'init' alongside 'required'\");\n" +
                "\n" +
                "// Behavioral smoke: allocate via reflection (bypassing the compiler's required-check)\n" +
                "// and verify the properties round-trip a value cleanly.\n" +
                "var instance = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(nested);\n" +
                "dest.GetSetMethod()!.Invoke(instance, new object?[] { \"" + escaped + "\" });\n" +
                "dist.GetSetMethod()!.Invoke(instance, new object?[] { " + distance + " });\n" +
                "if (dest.GetValue(instance) as string == \"" + escaped + "\" && (int)(dist.GetValue(instance)!) == " + distance + ")\n" +
                "{\n" +
                "    results.Add(\"PASS: Mission carries assigned values\");\n" +
                "}\n" +
                "else\n" +
                "{\n" +
                "    results.Add(\"FAIL: Mission did not preserve assigned property values\");\n" +
                "}");

            // Planet and distance are returned unescaped, matching the values the test expects
            // back.
            return new BuiltAttempt(
                instructions,
                hints,
                starterCode,
                wrapped,
                new Dictionary<string, object> { ["planet"] = planet, ["distance"] = distance });
        }
    }
}
