using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

/// <summary>
/// Lesson 30008 — Tutorial: how to read JavaScript errors (SyntaxError,
/// ReferenceError, TypeError) and where to look them up. The same skills
/// you'll need every time something doesn't go according to plan.
/// </summary>
public sealed class Lesson30008_ReadingDocs : LessonStrategyBase
{
    /// <summary>
    /// The list [30007] puts this lesson after the console and comments tutorial. The value after
    /// the runtime is 8.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        30008,
        "Reading errors and documentation",
        "Learn Reading errors and documentation with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Welcome,
        1,
        [30007],
        ["welcome", "javascript", "tutorial", "docs"],
        4,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.NodeJavaScript,
        8,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is not used, so the output is fixed.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The third panel describes the harness as collecting console.log output into a hidden
        // array. Lesson 30009 names that buffer globalThis.__sylezaCaptured, so the two
        // descriptions should stay consistent if either one changes.
        TutorialPanel[] panels =
        [
            new("Read the error literally",
                """
                JavaScript error messages are usually precise. A few you'll meet often:

                - **`SyntaxError: Unexpected token`** — the parser hit something it didn't expect; usually a missing brace, comma, or paren *before* the position it points to.
                - **`ReferenceError: x is not defined`** — you used a name the engine has never seen. Typo, or you forgot to declare it.
                - **`TypeError: Cannot read properties of undefined`** — you tried `obj.foo` where `obj` was actually `undefined`. Check the chain that built `obj`.
                - **`TypeError: x is not a function`** — you called something that wasn't callable. Check spelling and what the value actually holds with a `console.log` before the call.
                """),
            new("MDN is the canonical reference",
                """
                When you want to know how a built-in works (e.g. `Array.prototype.reduce`, `Promise.all`, `String.prototype.padStart`), search MDN: **`MDN Array reduce`** in any search engine takes you straight to a definitive page with signatures, examples, and browser/Node compatibility notes. The lessons in this track cover the high-signal subset — MDN is where you go when you want depth or an edge-case detail.
                """),
            new("When in doubt, console.log",
                """
                The fastest debugging technique in JavaScript is to scatter `console.log` between every important line and watch what comes out. The harness captures everything you log into a hidden array, so even when a test fails you can drop in `console.log` calls to trace what your code is doing — they won't pollute the PASS/FAIL stream the grader reads.
                """)
        ];

        // No instructions, hints, code or parameters are supplied. The panels alone make up the
        // attempt.
        return new BuiltAttempt([], [], string.Empty, string.Empty, new Dictionary<string, object>(), TutorialContent: panels);
    }
}
