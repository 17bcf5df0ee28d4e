using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

/// <summary>
/// Lesson 30010 — Tutorial: a quick recipe for writing a top-level function
/// declaration, since every Tier 1 JavaScript Challenge expects students to
/// define one. Seven panels covering the shape, the moving parts, calling a
/// function, and how a return value flows back to the grader.
/// </summary>
/// <remarks>
/// Tier 4 is where functions are taught formally — declarations versus
/// expressions versus arrows, default parameters, closures. But Tier 1
/// students need a working recipe BEFORE they get there, otherwise every
/// Challenge in Tier 1 would be blocked on the same concept. This tutorial
/// is a deliberately small slice of that material — declaration form only —
/// so students can move through Tier 1 (and the simple Tier 2/3 lessons that
/// build on it) without a big up-front lecture. The closing heads-up panel
/// points ahead to Tier 4, which introduces arrows and function expressions
/// in their proper context.
/// </remarks>
public sealed class Lesson30010_FunctionRecipe : LessonStrategyBase
{
    /// <summary>
    /// The list [30009] follows the test-code tutorial, and the value after the runtime is 10. The
    /// remarks explain why this small declaration-only recipe comes before Tier 1 rather than
    /// waiting for Tier 4.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        30010,
        "Functions: a recipe for Tier 1",
        "Learn Functions: a recipe for Tier 1 with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Welcome,
        1,
        [30009],
        ["welcome", "javascript", "tutorial", "functions"],
        5,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.NodeJavaScript,
        10,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is ignored, so the seven panels are fixed for every attempt.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The panel count of seven is stated in the summary, so adding or removing a panel means
        // updating that doc comment too.
        TutorialPanel[] panels =
        [
            new("Why this tutorial exists",
                """
                Most Challenge lessons from Tier 1 onward will ask you to **define a function**. Tier 4 is where functions get the full treatment — declarations vs expressions, arrows, default parameters, closures, and so on — but you need a working recipe before that to make any progress.

                This page is that recipe. Copy it now; the *why* and the variations come later.
                """),
            new("The recipe",
                "A function declaration looks like this:",
                """
                function name(parameter1, parameter2) {
                    // statements
                    return value;
                }
                """,
                "javascript"),
            new("Five things to notice",
                """
                1. **`function`** is a keyword. Always lowercase.
                2. **`name`** is whatever the lesson asks for — `greet`, `cube`, `applyDeltas`. The grader looks    it up by name, so spell it exactly as the instructions show.
                3. **Parameters in parentheses.** Zero, one, or many — comma-separated. Inside the function body    they behave like regular variables that hold whatever values the caller passed.
                4. **Body in curly braces.** Anything you can write at the top level of a program (declarations,    `if`/`else`, `for`, math, string building) you can write here.
                5. **`return value;`** is how the function hands a value back to whoever called it. Without a    `return`, the function returns `undefined`, and the grader will report that the test failed.
                """),
            new("Calling the function",
                "To *call* a function — *invoke* it — write its name followed by parentheses with the arguments inside:",
                """
                function add(a, b) {
                    return a + b;
                }

                // Calling it:
                const total = add(2, 3);
                console.log(total); // 5
                """,
                "javascript"),
            new("What the grader does with your function",
                """
                You almost never need to call your own function in a Challenge solution — **defining it is enough.** The grader's `runTests()` does the calling: it invokes your function with various inputs and compares each return value with what it expects.

                If your function returns the right value for every test case, you pass. If it returns the wrong value (or `undefined` because you forgot the `return`), the grader prints `FAIL:` with what it expected and what you actually returned.
                """),
            new("A worked example",
                "Here's the kind of solution you'll be writing all through Tier 1:",
                """
                // Lesson asks: define `cube(n)` that returns n cubed.
                function cube(n) {
                    return n * n * n;
                }

                // That's the entire solution. The grader calls cube(2),
                // cube(3), etc., and checks the returned values.
                """,
                "javascript"),
            new("Heads-up: there's more than one way to write a function",
                """
                JavaScript also has *function expressions* (`const name = function() { ... };`) and *arrow functions* (`const name = (a, b) => a + b;`). Both will appear in Tier 4. **For now, stick with the `function name(...) { ... }` declaration form** — it's the simplest, and every Tier 1–3 lesson is happy with it.

                Click **Continue** when you're comfortable with the recipe — Lesson 30100 (Hello, JavaScript) is your first Challenge.
                """)
        ];

        // Panels are the only content, and there is no starter code or grading.
        return new BuiltAttempt([], [], string.Empty, string.Empty, new Dictionary<string, object>(), TutorialContent: panels);
    }
}
