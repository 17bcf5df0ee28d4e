/*
 * Defines lesson 708's metadata and builds an attempt checking that a learner's Account.Owner is
 * an init-only string property that defaults to "unknown". The test finds the property and its
 * public setter and detects init through the IsExternalInit modifier on the setter's return
 * parameter. It reads the default from a parameterless construction, then calls the setter on a
 * second instance with a randomly picked name. That name is escaped before it goes into the
 * generated code, and it is returned as a parameter together with altName.
 */
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes
{
    // Tier 7 — Classes (properties & class-level concepts)
    public sealed class Lesson708_InitOnlyProperty : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } = new(
            Id: 708,
            Title: "Init-Only Properties (get; init;)",
            Description: "`init` is a cleaner way to set properties once at creation — like a guest name on signup that can't be changed later. You'll use it instead of a full constructor for simple immutable data.",
            Category: LessonCategory.Classes,
            Difficulty: 3,
            Prerequisites: [702],
            Tags: ["properties", "init", "immutability", "csharp-9", "modern"],
            EstimatedMinutes: 6,
            Runtime: LessonGradingRuntime.RoslynCSharp);

        /// <summary>
        /// Each call draws a new name, so successive attempts can differ in the value the test
        /// sets.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var name = Pick(rng, CommonPersonNames);
            var altName = PickDistinct(rng, CommonPersonNames, name);
            // The escaped form is what gets written between quotes in the generated test, both as
            // the value passed to the setter and as the expected text.
            var escaped = EscapeCs(name);

            var instructions = new[]
            {
                "`{ get; init; }` allows assignment in an object initializer or constructor only — not later.",
                "Declare a `public class` named `Account`.",
                "Add a `public string` property `Owner` with `{ get; init; }` instead of the usual `{ get; set; }`.",
                "Initialize `Owner` to `\"unknown\"` so it has a sensible default when callers don't set it.",
                "`init` makes the property settable **only inside an object initializer or constructor** — once the object is built, attempts to reassign it fail at compile time. That gives you `set`-like ergonomics with `readonly`-like immutability.",
            };
            var hints = new[]
            {
                "Shape: `public string Owner { get; init; } = \"unknown\";` — the only difference from the usual auto-property is `init` in place of `set`.",
                "Object initializer syntax: `new Account { Owner = \"Ada\" }` works because the assignment is happening *during* construction. Outside that window, `account.Owner = \"...\"` would not compile.",
                "Pair with `record` types or `readonly struct`s for full immutable value semantics — `init` is the property-level building block both rely on.",
            };

            var starterCode =
                "public class Account\n" +
                "{\n" +
                "    // public string Owner { get; init; } = \"unknown\";\n" +
                "}";

            // The body is built by plain concatenation, not interpolation, so its braces are
            // single. GetSetMethod with no arguments returns only a public accessor, so a private
            // or missing setter stops the run. A regular set fails the init check, but the run
            // continues to the default and value checks, so such code still gets two PASS lines.
            // The last step calls the setter by reflection on an already built instance, which
            // source code could not do with init, and expects the name to read back.
            var wrapped = WrapTestBody(
                "var nested = typeof(Solution).GetNestedType(\"Account\");\n" +
                "if (nested == null) { results.Add(\"FAIL: class 'Account' not found\"); return results.ToArray(); }\n" +
                "var ownerProp = nested.GetProperty(\"Owner\");\n" +
                "if (ownerProp == null || ownerProp.PropertyType != typeof(string))\n" +
                "{\n" +
                "    results.Add(\"FAIL: Account must have a public string property 'Owner'\");\n" +
                "    return results.ToArray();\n" +
                "}\n" +
                "\n" +
                "var setter = ownerProp.GetSetMethod();\n" +
                "if (setter == null)\n" +
                "{\n" +
                "    results.Add(\"FAIL: Owner needs an init/set accessor\");\n" +
                "    return results.ToArray();\n" +
                "}\n" +
                "\n" +
                "// The C# compiler emits init-only setters as a regular setter whose return parameter\n" +
                "// carries the IsExternalInit modreq. That's how Roslyn enforces \"only inside an\n" +
                "// initializer\" — anything that compiles against C# 9+ honors it.\n" +
                "var modreqs = setter.ReturnParameter.GetRequiredCustomModifiers();\n" +
                "var isInit = modreqs.Any(m => m.FullName == \"System.Runtime.CompilerServices.IsExternalInit\");\n" +
                "if (isInit) results.Add(\"PASS: Owner uses 'init' (not a regular set)\");\n" +
                "else results.Add(\"FAIL: Owner setter is a regular 'set'; switch to 'init'\");\n" +
                "\n" +
                "// Default-value check via the parameterless ctor.\n" +
                "var ctor = nested.GetConstructor(Type.EmptyTypes);\n" +
                "if (ctor == null) { results.Add(\"FAIL: parameterless Account() ctor not found\"); return results.ToArray(); }\n" +
                "var defaultInstance = ctor.Invoke(null);\n" +
                "var defaultOwner = ownerProp.GetValue(defaultInstance) as string;\n" +
                "if (defaultOwner == \"unknown\") results.Add(\"PASS: Owner defaults to 'unknown'\");\n" +
                "else results.Add(\"FAIL: Owner expected default 'unknown' but was '\" + defaultOwner + \"'\");\n" +
                "\n" +
                "// Object-initializer behavior — set it once via the (compiler-internal) setter.\n" +
                "var explicitInstance = ctor.Invoke(null);\n" +
                "setter.Invoke(explicitInstance, new object?[] { \"" + escaped + "\" });\n" +
                "var setOwner = ownerProp.GetValue(explicitInstance) as string;\n" +
                "if (setOwner == \"" + escaped + "\") results.Add(\"PASS: object initializer sets Owner to '" + escaped + "'\");\n" +
                "else results.Add(\"FAIL: after init, Owner expected '" + escaped + "' but was '\" + setOwner + \"'\");");

            // The raw name is returned, not the escaped form used inside the test body.
            return new BuiltAttempt(instructions, hints, starterCode, wrapped,
                new Dictionary<string, object> { ["name"] = name, ["altName"] = altName });
        }
    }
}
