/*
 * Defines the second Welcome tutorial, which requires lesson 30001 and explains console output and
 * how Challenge results are reported. Like the other tutorial lessons, BuildAttempt ignores its
 * Random argument and returns empty instructions, hints, template and test code, so only the
 * panels carry content.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

using SyleZa.Business.Domain.Lessons;

/// <summary>How console output and error messages work in the runner.</summary>
public sealed class Lesson30002_RunningCode : LessonStrategyBase
{
    /// <inheritdoc />
    public override LessonMetadata Metadata { get; } = new(
        Id: 30002,
        Title: "Running code and reading errors",
        Description: "Learn Running code and reading errors with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        Category: LessonCategory.Welcome,
        Difficulty: 1,
        Prerequisites: new[] { 30001 },
        Tags: new[] { "welcome", "javascript", "tutorial" },
        EstimatedMinutes: 4,
        Antipatterns: Array.Empty<string>(),
        Kind: LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 2,
        Shape: LessonShape.ClassMembers,
        Preprocessor: LessonPreprocessor.None);

    /// <inheritdoc />
    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The first panel uses the four-argument TutorialPanel form, adding a code sample and the
        // language tag "javascript"; the other two pass only a title and a body. The grading panel
        // describes the PASS: and FAIL: prefixes that the Challenge lessons' runTests functions
        // build into their returned strings. For example, Lesson30104 returns "PASS:isAdult
        // returns the boolean of age >= 18". If those prefixes change, this text and those test
        // strings must change together.
        return new BuiltAttempt(
            Instructions: Array.Empty<string>(),
            Hints: Array.Empty<string>(),
            CodeTemplate: string.Empty,
            TestCode: string.Empty,
            new Dictionary<string, object?>(),
            TutorialContent: new[]
            {
                new TutorialPanel("console.log is your stdout", "In JavaScript you print with `console.log(value)`. In free play, whatever you log appears below the editor. In Challenge lessons the platform also reads PASS/FAIL/ERROR lines from `console.log` — that's how the test harness reports results.", "console.log(\"Hello, JavaScript!\");\nconsole.log(1 + 2);", "javascript"),
                new TutorialPanel("How a Challenge is graded", "Each Challenge ships with a hidden `runTests()` function. The harness calls it after your code loads, then prints every line `runTests` returns. Lines that start with `PASS:` count as a pass, `FAIL:` as a failure, `ERROR:` as a crash. Pass them all and the lesson is marked complete."),
                new TutorialPanel("Reading errors", "If the harness prints an `ERROR:` row, it usually means your code threw an exception before the test could check anything. Common culprits: a typo'd identifier, a missing comma, or calling something that isn't a function. Read the message — it almost always names the exact thing that broke."),
            });
    }
}
