/*
 * Builds a four-panel tutorial about reading instructions, using hints and submitting. Like the
 * other welcome tutorials, it returns an attempt with empty lists, strings and dictionary, and
 * carries only panel text.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier00_Welcome;

/// <summary>
/// Lesson 30006 — Tutorial: walks through reading instructions, using hints,
/// and what happens when a solution is submitted and graded.
/// </summary>
public sealed class Lesson30006_YourFirstSubmit : LessonStrategyBase
{
    /// <summary>
    /// Lists 30005 as its prerequisite and is itself the prerequisite named by lesson 30007.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        30006,
        "Your first submit",
        "Learn Your first submit with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Welcome,
        1,
        [30005],
        ["welcome", "javascript", "tutorial"],
        3,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.NodeJavaScript,
        6,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The array order is the order the panels are listed in the attempt. The last panel names
        // lesson 30100 as the next step, so its text must change if that lesson's id changes.
        TutorialPanel[] panels =
        [
            new("Reading instructions",
                """
                Every Challenge lesson shows a numbered Instructions list. Read **all** of it before writing code — small details ("return don't print", "strict equality", "no trailing newline") are usually what tests check.
                """),
            new("Hints",
                """
                If you're stuck, expand the Hints accordion. Hints are progressive: hint 1 is the gentlest, hint N is the closest to the answer. Reading hints doesn't penalize you.
                """),
            new("Submit, and what happens next",
                """
                When you click **Submit** the platform runs the hidden tests against your code. You'll see a list of green checks and red X's. Pass them all and the lesson is marked complete and the next lesson unlocks. Fail any and you can fix and resubmit — no penalty.
                """),
            new("Next",
                """
                Click **Continue**. Lesson 30100 — Hello World — is your first JavaScript Challenge.
                """)
        ];

        // Only TutorialContent is filled, which matches the empty-attempt shape of the other
        // tutorial lessons.
        return new BuiltAttempt([], [], string.Empty, string.Empty, new Dictionary<string, object>(), TutorialContent: panels);
    }
}
