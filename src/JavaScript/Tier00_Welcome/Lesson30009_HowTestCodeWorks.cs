using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

/// <summary>
/// Lesson 30009 — Tutorial: shows students exactly what code SyleZa runs
/// against their submission. Six panels covering the two pieces of code per
/// Challenge, a real harness skeleton, <c>globalThis</c>, <c>||</c> defaults,
/// string building with <c>+</c>, the constructs fancier graders use, and a
/// closing note that all of it is grader plumbing.
/// </summary>
/// <remarks>
/// This tutorial is the first time the platform shows students its own
/// grading machinery. The panels preview, in plain English, constructs that
/// are taught formally later in the curriculum (<c>for...of</c> in Tier 3,
/// destructuring in Tier 7, template literals in Tier 6, <c>typeof</c> in
/// Tier 1, <c>||</c> in Tier 2, <c>JSON.stringify</c> in Tier 7,
/// <c>try</c>/<c>catch</c> in Tier 12). The closing panel acts as a
/// safety net — when students eventually peek at a fancier grader code path
/// they'd never been taught, the page tells them it's grader plumbing they
/// don't have to learn yet.
/// </remarks>
public sealed class Lesson30009_HowTestCodeWorks : LessonStrategyBase
{
    /// <summary>
    /// The list [30008] follows the reading-errors tutorial. The value after the runtime is 9, and
    /// the summary above counts six panels, which matches the array below.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        30009,
        "How the test code works",
        "Learn How the test code works with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Welcome,
        1,
        [30008],
        ["welcome", "javascript", "tutorial", "testing"],
        5,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.NodeJavaScript,
        9,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// The rng parameter is unused. Because this page teaches students to read real grader code, it
    /// has to stay deterministic so the sample matches what they will see later.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The summary and remarks list the panels and the tiers where each construct is taught.
        // Adding, removing or reordering panels, or moving a topic to another tier, means updating
        // both that documentation and the tier numbers written inside the panel text.
        TutorialPanel[] panels =
        [
            new("There are two pieces of code per Challenge",
                """
                Every Challenge lesson has *your* code (top, editable) and *the grader's* code (bottom, read-only). When you click **Submit**, both pieces run inside Node.js as a single program — your definitions first, then a function called `runTests()` that exercises them and returns an array of `"PASS:..."` or `"FAIL:..."` strings. The platform reads that array to decide if you passed.
                """),
            new("A real test harness, line by line",
                """
                Here's a slightly trimmed grader for *Lesson 30100 — Hello, JavaScript*. Don't worry about understanding every construct yet — the next panel demystifies each line.
                """,
                """
                function runTests() {
                    const expected = "Hello, world";
                    const captured = globalThis.__sylezaCaptured || [];
                    if (captured.length === 0) {
                        return ["FAIL:nothing was printed via console.log"];
                    }
                    const actual = captured[captured.length - 1];
                    if (actual !== expected) {
                        return ["FAIL:expected '" + expected + "' but got '" + actual + "'"];
                    }
                    return ["PASS:console.log printed the expected greeting"];
                }
                """,
                "javascript"),
            new("Three things you'll wonder about",
                """
                **`globalThis`.** Every JavaScript runtime has a single object that owns everything declared at the top level of your program. In a browser it's `window`; in Node it's `global`; the standard name that works everywhere is `globalThis`. The grader uses it to pull the strings you printed via `console.log` out of a hidden buffer (`globalThis.__sylezaCaptured`).

                **`||` for defaults.** `globalThis.__sylezaCaptured || []` says "use the captured array if it exists, otherwise use an empty array." The `||` operator returns the first "truthy" operand. You'll meet `||` formally in Tier 2.

                **Building error messages with `+`.** The grader uses `+` to glue strings together when reporting what went wrong (`"expected '" + expected + "' but got '" + actual + "'"`). Tier 2 covers string concatenation with `+`; Tier 6 introduces the cleaner *template literal* syntax.
                """),
            new("Things you'll see in fancier graders",
                """
                Once tests cover multiple inputs, the grader gets a few new tools. Here's what each one is doing:

                - **`for (const [arg, want] of cases) { ... }`** — `cases` is an array of `[input, expected]`   pairs; `for...of` walks it and the brackets in `[arg, want]` *destructure* each pair into   named locals. You'll learn `for...of` in Tier 3 and destructuring in Tier 7. For now, read   it as *"for each pair, call it `arg` and `want`"*.
                - **`typeof name === "function"`** — `typeof` checks the JavaScript type of a value; the   grader uses it to verify you actually defined the function it's about to call. Tier 1 has   a dedicated `typeof` lesson.
                - **`JSON.stringify(value)`** — a one-liner way to render any value as a string for an error   message. The grader uses it so its messages can show arrays and objects clearly. Tier 7   covers it properly.
                - **`try { ... } catch (ex) { ... }`** — runs your code, and if it throws an error the grader   reports a clean `ERROR:` line instead of crashing the whole harness. Tier 12 covers `try`/  `catch` properly.
                """),
            new("Bottom line: this is *grader plumbing*",
                """
                If you ever peek at the grader's code and see something you haven't been taught yet — `globalThis`, `for...of`, destructuring, `typeof`, `JSON.stringify`, `try`/`catch` — that's **grader plumbing**, not JavaScript you need to learn right now. Each of those concepts has its own lesson in its proper tier.

                **You won't need to write any of this in your solutions.** Your job is to define the function the lesson asks for and let the grader call it.
                """),
            new("Next",
                "Click **Continue**. The next tutorial introduces the function recipe you'll use in every Tier 1 challenge — then Lesson 30100 (Hello, JavaScript) is your first Challenge.")
        ];

        // The attempt is empty apart from the panels, as in every tutorial in this tier.
        return new BuiltAttempt([], [], string.Empty, string.Empty, new Dictionary<string, object>(), TutorialContent: panels);
    }
}
