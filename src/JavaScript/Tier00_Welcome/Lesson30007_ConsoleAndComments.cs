/*
 * Builds a three-panel tutorial on console methods, comment syntax and the curriculum's house
 * style. Panels come in two shapes: title and body only, or title, body, code sample and language
 * tag. Two of the three panels here use the longer shape.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

/// <summary>
/// Lesson 30007 — Tutorial: a quick tour of console.* methods, comment
/// syntax, and a couple of style conventions for the rest of the curriculum.
/// </summary>
public sealed class Lesson30007_ConsoleAndComments : LessonStrategyBase
{
    /// <summary>
    /// Prerequisite 30006 continues the welcome chain, and lesson 30008 lists 30007 in turn.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        30007,
        "console.log, comments, and code style",
        "Learn console.log, comments, and code style with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Welcome,
        1,
        [30006],
        ["welcome", "javascript", "tutorial", "style"],
        4,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.NodeJavaScript,
        7,
        Shape: LessonShape.ClassMembers);

    /// <summary>
    /// Like the other tutorials, this method builds the panels fresh on each call and does not read
    /// rng, so every attempt shows identical content.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The first two panels pass a code sample followed by the javascript language tag. Those
        // samples are ordinary string literals with escaped quotes and \n line breaks, not raw
        // literals, so any quote added inside them must stay escaped. The house-style panel passes
        // no code argument, so it has only a title and a body.
        TutorialPanel[] panels =
        [
            new("console has more than just .log",
                """
                `console.log` is the workhorse, but the console object has more:

                - `console.log(...)` — normal output.
                - `console.error(...)` — flagged as an error (red in browser DevTools, stderr in Node).
                - `console.warn(...)` — yellow warning.
                - `console.table(rows)` — pretty table view in DevTools.

                All four take any number of arguments and join them with spaces.
                """,
                "console.log(\"hello\", 42, true);\nconsole.error(\"something bad\");\nconsole.warn(\"deprecated\");",
                "javascript"),
            new("Comments",
                "JavaScript supports two comment styles. Use line comments for short notes and block comments for documentation paragraphs.",
                "// Line comment — to the end of the line.\n\n/*\n * Block comment.\n * Spans multiple lines.\n */\n\n/** JSDoc — used by editors for type hints. */\nfunction greet(name) { return `Hello, ${name}!`; }",
                "javascript"),
            new("House style for this curriculum",
                """
                - **Always end statements with `;`.** Optional in modern JS, but the discipline avoids   Automatic Semicolon Insertion gotchas.
                - **Use `let` for variables that change, `const` for variables that don't.** Avoid `var`.
                - **Use `===` and `!==`** instead of `==` and `!=`.
                - **Single quotes or double quotes** — pick one and be consistent. Lessons use double quotes   to match the way the harness shows expected strings.
                - **Two or four spaces, never tabs** — most JS style guides prefer two-space indentation.
                """)
        ];

        // Returns the same empty-attempt shape as the other tutorials, with the three panels as
        // its only content.
        return new BuiltAttempt([], [], string.Empty, string.Empty, new Dictionary<string, object>(), TutorialContent: panels);
    }
}
