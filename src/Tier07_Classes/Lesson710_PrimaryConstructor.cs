/*
 * Generates a primary-constructor lesson with a random pet name and an age from 1 to 13. The
 * generated test looks for a type Pet nested in Solution. It then checks, in order, for a public
 * (string, int) constructor, a string Name property, an int Age property and a Describe method. It
 * returns early at the first missing piece, so later reflection calls never operate on null. Only
 * after all checks pass does it construct a Pet and compare Name, Age and Describe() against
 * values derived from the picked name and age.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier07_Classes;

/// <summary>
/// Modern C# 12 primary constructors: parameters in the class header are in
/// scope everywhere inside the class, so you can lean on them directly without
/// declaring fields and writing <c>this.x = x;</c> boilerplate. This builds on
/// Lesson 701 (single constructor): a one-line property like
/// <c>public string Name =&gt; name;</c> can return the primary-constructor
/// parameter directly without holding a separate backing field.
/// </summary>
public sealed class Lesson710_PrimaryConstructor : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 710,
        Title: "Primary Constructors on Classes",
        Description: "Primary constructors put parameters right on the class line — less boilerplate than separate fields and `this.x = x`. It's the modern, compact style for simple classes like `Pet`.",
        Category: LessonCategory.Classes,
        Difficulty: 3,
        Prerequisites: new[] { 701 },
        Tags: new[] { "constructor", "primary-constructor", "csharp-12", "modern" },
        EstimatedMinutes: 7);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Pick selects from these fixed names; age uses an exclusive upper bound, so it runs from
        // 1 to 13.
        var name = Pick(rng, new[] { "Buddy", "Rex", "Luna", "Cooper", "Bella" });
        var age = rng.Next(1, 14);

        var goals = new[]
        {
            "C# 12 primary constructors: parameters in the class header are in scope everywhere inside the class.",
            "Declare `public class Pet(string name, int age)` — the parameters in the class header are a **primary constructor**.",
            "Inside the class body, expose:",
            "  • A `public string Name => name;` expression-bodied property that returns the primary-constructor parameter.",
            "  • A `public int Age => age;` expression-bodied property that returns the primary-constructor parameter.",
            "  • A `public string Describe()` method that returns `$\"{name} is {age} years old\"`.",
            "**Important:** the primary-constructor parameters (`name`, `age`) are in scope *throughout* the class body. You don't need explicit private fields and you don't write `this.name = name;` — the compiler captures them automatically.",
        };

        var hints = new[]
        {
            "Class header carries the parameters: `public class Pet(string name, int age) { ... }`. Note the `(...)` directly after the class name — same shape as a record declaration but for a regular class.",
            "Primary-constructor parameters are *not* properties by themselves. Reading `Name` from outside still goes through the property you declared (`public string Name => name;`).",
            "An expression-bodied property (`=> <expression>`) is the cleanest way to surface a primary-constructor parameter when you don't need a setter.",
        };

        // The starter is an ordinary class with no constructor parameters, so the constructor
        // lookup fails and the test stops there until the header gains (string name, int age).
        const string starter = """
public class Pet
{
    // turn this into a primary constructor: `public class Pet(string name, int age)`
    // then expose Name, Age, and Describe()
}
""";

        // The escaped name is pasted inside quoted literals in the test source, both as the
        // constructor argument and in the expected strings. Age is an int and is inserted bare.
        var escapedName = EscapeCs(name);
        // GetNestedType with only a name finds public nested types, and GetConstructor without
        // binding flags sees only public instance constructors, so Pet and its constructor must
        // both be public. Trace with Luna and 7: the instance is built with ("Luna", 7), Name must
        // return "Luna", Age must unbox to 7, and Describe() must return "Luna is 7 years old".
        var tests = WrapTestBody($$"""
var nested = typeof(Solution).GetNestedType("Pet");
if (nested == null) { results.Add("FAIL: class 'Pet' not found"); return results.ToArray(); }

// Primary constructor on a class compiles to a regular ctor with the same parameter list.
var ctor = nested.GetConstructor(new[] { typeof(string), typeof(int) });
if (ctor == null)
{
    results.Add("FAIL: Pet must have a constructor taking (string name, int age) — that's exactly what a primary constructor declares");
    return results.ToArray();
}
results.Add("PASS: Pet has a (string, int) constructor");

var nameProp = nested.GetProperty("Name");
var ageProp = nested.GetProperty("Age");
if (nameProp == null || nameProp.PropertyType != typeof(string)) { results.Add("FAIL: missing public string Name property"); return results.ToArray(); }
if (ageProp == null || ageProp.PropertyType != typeof(int)) { results.Add("FAIL: missing public int Age property"); return results.ToArray(); }

var describe = nested.GetMethod("Describe");
if (describe == null) { results.Add("FAIL: missing public Describe() method"); return results.ToArray(); }

var instance = ctor.Invoke(new object[] { "{{escapedName}}", {{age}} });
var actualName = nameProp.GetValue(instance) as string;
var actualAge = ageProp.GetValue(instance);
if (actualName == "{{escapedName}}") results.Add("PASS: Name returns the constructor argument");
else results.Add("FAIL: Name expected '{{escapedName}}' but was '" + actualName + "'");
if (actualAge is int iv && iv == {{age}}) results.Add("PASS: Age returns the constructor argument");
else results.Add("FAIL: Age expected {{age}} but was " + actualAge);

var describeResult = describe.Invoke(instance, null) as string;
var expectedDescribe = "{{escapedName}} is {{age}} years old";
if (describeResult == expectedDescribe) results.Add("PASS: Describe() == '" + expectedDescribe + "'");
else results.Add("FAIL: Describe() expected '" + expectedDescribe + "' but was '" + describeResult + "'");
""");

        // The keys are petName and petAge rather than the local variable names, so anything
        // reading these parameters must use those keys.
        var parameters = new Dictionary<string, object?>
        {
            ["petName"] = name,
            ["petAge"] = age,
        };

        return new BuiltAttempt(goals, hints, starter, tests, parameters);
    }
}
