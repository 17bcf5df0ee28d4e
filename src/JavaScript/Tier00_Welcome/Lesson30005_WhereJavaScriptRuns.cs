/*
 * Builds a tutorial lesson with no code to grade. BuildAttempt returns an attempt whose lists,
 * strings and dictionary are all empty, and whose only content is three text panels. The panels
 * cover where JavaScript runs and how the same submission is graded on a server runtime or in the
 * browser. The metadata places this lesson after 30004 in the welcome chain.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

/// <summary>
/// Lesson 30005 — Tutorial: explains the three runtimes you'll meet in this
/// curriculum (browser, Node, embedded QuickJS) and how the same code is
/// graded either on the server or in the browser.
/// </summary>
public sealed class Lesson30005_WhereJavaScriptRuns : LessonStrategyBase
{
    /// <summary>
    /// The lesson is marked as a Tutorial with the Node grading runtime even though the attempt
    /// carries nothing to run. Prerequisite 30004 and the later lessons' prerequisites of 30005,
    /// 30006 and 30007 form a straight chain.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        30005,
        "Where JavaScript runs (browser, Node, embedded)",
        "Learn Where JavaScript runs (browser, Node, embedded) with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Welcome,
        1,
        [30004],
        ["welcome", "javascript", "tutorial", "runtime"],
        5,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.NodeJavaScript,
        5,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Each panel here uses the title-and-body form with no code sample. The bodies are raw
        // string literals, so indentation up to the column of the closing quotes is stripped and
        // the numbered Markdown list starts at column zero.
        TutorialPanel[] panels =
        [
            new("Three places you'll meet JavaScript",
                """
                1. **The browser** — every browser ships a JS engine. Your code can read the DOM, listen for clicks, animate things, talk to servers, store data locally.
                2. **Node.js (and friends like Deno, Bun)** — the same engine wrapped to run on a server. You get filesystem access, network sockets, child processes — full backend capabilities.
                3. **Embedded engines** — small engines like QuickJS can be linked into other programs to give them scripting. SyleZa uses QuickJS-WASM in your browser to grade lessons offline.
                """),
            new("Standard ECMAScript is portable",
                """
                Math, control flow, classes, arrays, Promises — all of that is part of the language spec and works the same in every engine. **Host-specific APIs** (the DOM in browsers, `fs.readFile` in Node) only exist where the host provides them.

                Lesson rule: this curriculum sticks to **standard ECMAScript** so the same student code grades identically on the Node server and in the in-browser QuickJS runtime. You won't see `require`, `window.alert`, or `process.exit` in any lesson — those would only work in one place.
                """),
            new("How SyleZa uses both",
                """
                When you click **Submit** while online, your code goes to a Node sandbox on the server. When you toggle **Run locally** (or you're offline), the same code runs in QuickJS inside your browser. Same harness, same PASS/FAIL output, same result. The platform re-verifies any browser-graded pass on the server when you reconnect, so your progress is always genuine.
                """)
        ];

        // Every field except TutorialContent is empty. A fresh dictionary is created on each call,
        // so no attempt shares that object with another.
        return new BuiltAttempt([], [], string.Empty, string.Empty, new Dictionary<string, object>(), TutorialContent: panels);
    }
}
