/*
 * Supplies one Node-graded JavaScript challenge on the observer pattern. Its prerequisite is
 * lesson 31500, which opens this tier. The learner writes an `EventBus` class with `on`, `emit`
 * and `off`. Handlers for one event name form an ordered list: `on` appends, `emit` walks the
 * list, and `off` removes a handler by identity. The test script records handler calls in an array
 * and returns a single PASS or FAIL string.
 */
namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier15_Patterns;


public sealed class Lesson31501_Observer : LessonStrategyBase
{
    /// <summary>
    /// Six minutes, the longest estimate in these lessons, with difficulty 3.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        Id: 31501,
        Title: "Observer (event emitter)",
        Description: "Learn Observer (event emitter) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Patterns,
        Difficulty: 3,
        Prerequisites: new List<int> { 31500 },
        Tags: new List<string> { "javascript", "patterns", "observer" },
        EstimatedMinutes: 6,
        null,
        LessonKind.Challenge,
        LessonGradingRuntime.NodeJavaScript,
        1501,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);

    /// <summary>
    /// Trace: after registering h1 and then h2, emitting ping with 1 must log "h1:1","h2:1" in that
    /// order. After `off` removes h1, emitting ping with 2 adds only "h2:2". The last emit, on
    /// "nothing", has no handlers and no check after it. It only has to return without throwing for
    /// `runTests` to reach PASS.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [
        "Concept first: Observer (event emitter) is a pattern you can reuse. Understand what changes and what stays the same, then build it in small steps.",
            "Define a class `EventBus` with three methods:",
            "- `on(event, handler)` registers a handler for an event name.",
            "- `emit(event, payload)` calls every handler registered for that event with `payload`.",
            "- `off(event, handler)` removes a specific handler.",
            "Handlers should fire in registration order."
        ],
        Hints: [
        "Start with the idea: Observer (event emitter). In plain words, describe what input goes in and what output should come out.",
        "Next, match the shape the tests expect: correct function name, parameters, and return/output format before polishing details.",
        "Syntax skeleton: `function task(/* inputs */) { // apply the lesson idea\\n    return /* result */;\\n}` then rename and fill placeholders to match the instructions."
        ],
        CodeTemplate: "// Use the lesson concept first, then refine.\n",
        TestCode: @"function runTests() {
    if (typeof EventBus !== ""function"") return [""FAIL:EventBus class missing""];
    const bus = new EventBus();
    const calls = [];
    const h1 = (p) => calls.push(""h1:"" + p);
    const h2 = (p) => calls.push(""h2:"" + p);
    bus.on(""ping"", h1);
    bus.on(""ping"", h2);
    bus.emit(""ping"", 1);
    if (JSON.stringify(calls) !== '[""h1:1"",""h2:1""]') return [""FAIL:emit should fire both""];
    bus.off(""ping"", h1);
    bus.emit(""ping"", 2);
    if (JSON.stringify(calls) !== '[""h1:1"",""h2:1"",""h2:2""]') return [""FAIL:after off, only h2""];
    bus.emit(""nothing"", 99);
    return [""PASS:EventBus on/emit/off""];
}",
        Seed: new Dictionary<string, object>(),
        null,
        null);
}
