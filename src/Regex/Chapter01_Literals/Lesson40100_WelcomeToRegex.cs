/*
 * Builds the opening regex tutorial as a fixed sequence of text panels, with no graded pattern.
 * BuildTutorial returns five panels in display order. They explain what a regex is, the Pattern
 * bar and its flags, the Test Text panel, how Submit grades a lesson, and how to move on. Metadata
 * marks the lesson as a Tutorial, with an empty integer array where the later lessons list one
 * number.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter01_Literals;

public sealed class Lesson40100_WelcomeToRegex : RegexLessonStrategyBase
{
    /// <summary>
    /// Panel order is the reading order. The last panel points to the next lesson, so it should
    /// stay last when panels are added.
    /// </summary>
    protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng)
    {
        return new[]
        {
            new TutorialPanel(
                "What is a regular expression?",
                "A regular expression — *regex* for short — is a small pattern that describes a set of strings. " +
                "You feed it test text, and it finds the substrings that match. Regex is everywhere: search-and-replace " +
                "in your editor, checking form input, scanning logs, and pulling useful data out of messy text.",
                Code: null, CodeLanguage: null, RunnableTemplate: null),
            new TutorialPanel(
                "The Pattern bar",
                "Type your pattern into the **Pattern** input at the top. The **Flags** box to the right toggles options " +
                "like /g (find all matches), /i (ignore letter case), /m (multiline), and a few others you'll meet later.",
                Code: null, CodeLanguage: null, RunnableTemplate: null),
            new TutorialPanel(
                "The Test Text panel",
                "Whatever you type as test text gets searched for matches as you go. Matches are highlighted right in " +
                "the text. Below it the Tools panel can Explain, Replace, List, or show Details for what was matched.",
                Code: null, CodeLanguage: null, RunnableTemplate: null),
            new TutorialPanel(
                "Lesson Submit",
                "When you're inside a Lesson, the test text and the matches you have to find are fixed. Click **Submit** to " +
                "grade your pattern; you'll see green checks for each test that passes and red X's for the ones that don't. " +
                "There is no penalty for failing. Treat each result like a clue, adjust the pattern, and submit again.",
                Code: null, CodeLanguage: null, RunnableTemplate: null),
            new TutorialPanel(
                "Next",
                "Click **Continue** to start Lesson 1.2, where you'll write your first regex.",
                Code: null, CodeLanguage: null, RunnableTemplate: null)
        };
    }

    /// <summary>
    /// The first value, 40100, matches the class name. The integer after the runtime value is 1
    /// here, and it rises to 2, 3, 4 and 8 across the later regex lessons shown.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
        40100,
        "Welcome to Regular Expressions",
        "Get oriented with regex basics and the playground so your first challenges feel approachable and fun.",
        LessonCategory.RegexLiterals,
        1,
        Array.Empty<int>(),
        new[] { "regex", "tutorial", "welcome" },
        4,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        LessonGradingRuntime.RegexBrowser,
        1,
        LessonShape.ClassMembers,
        LessonPreprocessor.None);
}
