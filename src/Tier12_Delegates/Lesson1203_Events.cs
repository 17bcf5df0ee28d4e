
/*
 * Builds a fixed event challenge with no random data. The student writes a Counter class nested in
 * Solution. The test finds it by reflection, subscribes a handler to Changed, calls Increment
 * twice and checks the value the event carried each time.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier12_Delegates;

public sealed class Lesson1203_Events : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 1203,
        Title: "Events with EventHandler<T>",
        Description: "Events are notifications — when something changes, subscribers get a callback, like a doorbell for your objects.",
        Category: LessonCategory.Delegates,
        Difficulty: 4,
        Prerequisites: [1200],
        Tags: ["events", "eventhandler"],
        EstimatedMinutes: 10,
        Kind: LessonKind.Challenge,
        Runtime: LessonGradingRuntime.RoslynCSharp,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var tutorial = new[]
        {
            "An **event** lets outsiders listen without knowing who's listening — perfect for \"value changed\" notifications.",
            "Create `public class Counter` with `public int Value { get; private set; }`.",
            "Add `public event EventHandler<int>? Changed;`.",
            "In `Increment()`, bump `Value` then notify subscribers with `Changed?.Invoke(this, Value);`."
        };
        var hints = new[]
        {
            "`Increment` should do `Value++` (or `Value += ___`) before notifying.",
            "Raise with `Changed?.Invoke(this, ___)` — pass the new value as the event argument.",
            "`?.` skips the call when nobody subscribed — no null crash."
        };
        // The starter compiles, but Increment does nothing, so the captured value stays at its -1
        // sentinel and both value checks fail.
        var starter = """
public class Counter
{
    public int Value { get; private set; }
    public event System.EventHandler<int>? Changed;
    public void Increment()
    {
        // update Value, then ping subscribers
    }
}
""";
        // GetNestedType requires Counter to be declared inside Solution, and
        // Activator.CreateInstance needs a parameterless constructor. Expecting 1 and then 2
        // checks both the step of one and the ordering: raising Changed before Value++ would
        // report 0 and then 1. If Increment is missing, ?. skips the call and the captured value
        // stays -1.
        var test = WrapTestBody("""
var type = typeof(Solution).GetNestedType("Counter");
if (type == null) { results.Add("FAIL: class 'Counter' not found"); return results.ToArray(); }
var eventInfo = type.GetEvent("Changed");
if (eventInfo == null) { results.Add("FAIL: event 'Changed' not found"); return results.ToArray(); }
results.Add("PASS: Changed event declared");
var instance = Activator.CreateInstance(type);
int captured = -1;
EventHandler<int> handler = (sender, v) => captured = v;
eventInfo.AddEventHandler(instance, handler);
type.GetMethod("Increment")?.Invoke(instance, null);
if (captured == 1) results.Add("PASS: event fired with Value==1 after first Increment");
else results.Add("FAIL: event captured value " + captured);
type.GetMethod("Increment")?.Invoke(instance, null);
if (captured == 2) results.Add("PASS: event fired with Value==2 after second Increment");
else results.Add("FAIL: event captured value " + captured + " (expected 2)");
""");
        // Nothing is randomized, so the scenario is empty.
        return new BuiltAttempt(tutorial, hints, starter, test, new Dictionary<string, object>());
    }
}
