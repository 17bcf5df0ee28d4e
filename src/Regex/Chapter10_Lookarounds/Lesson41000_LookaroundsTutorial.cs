/*
 * Defines the opening tutorial for the lookaround chapter. Its metadata marks it as a tutorial
 * whose prerequisite is 40905, and BuildTutorial returns three fixed panels: what a zero-width
 * assertion is, the four lookaround syntaxes, and a short worked example.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex.Chapter10_Lookarounds;

public sealed class Lesson41000_LookaroundsTutorial : RegexLessonStrategyBase
{
	/// <summary>
	/// Lessons 41000 to 41005 form a chain through Prerequisites, with each naming the lesson
	/// before it, and this tutorial hooks the chain onto 40905; renumbering an Id here means
	/// updating the next lesson's prerequisite too.
	/// </summary>
	public override LessonMetadata Metadata { get; } = new(
			Id: 41000,
			Title: "Lookarounds",
		Description: "Apply context-aware matching with zero-width assertions that do not consume text.",
		Category: LessonCategory.RegexLookarounds,
		Difficulty: 4,
		Prerequisites: [40905],
		Tags: ["regex", "tutorial", "lookaround"],
		EstimatedMinutes: 5,
		null,
		LessonKind.Tutorial,
		LessonGradingRuntime.RegexBrowser,
		44,
		LessonShape.ClassMembers,
		LessonPreprocessor.None);

	/// <summary>
	/// Panels appear in array order, and the closing example `\d(?=px)` previews the trailing-px
	/// context that the next lesson grades with a whole digit run.
	/// </summary>
	protected override IReadOnlyList<TutorialPanel> BuildTutorial(Random rng) => new[]
	{
		new TutorialPanel("What is a lookaround?",
			"A *lookaround* is a zero-width assertion. It checks whether a pattern matches at the current position **without including those characters in the match itself**. Think of it as a condition the surrounding text has to satisfy."),

		new TutorialPanel("The four kinds",
			"- `(?=X)` — *positive lookahead*: assert that X comes next.\n" +
			"- `(?!X)` — *negative lookahead*: assert that X does NOT come next.\n" +
			"- `(?<=X)` — *positive lookbehind*: assert that X just came before.\n" +
			"- `(?<!X)` — *negative lookbehind*: assert that X did NOT just come before."),

		new TutorialPanel("Why use them?",
			"Lookarounds let you match at a position without consuming context. \"Match a digit only when it's followed by `px`\" → `\\d(?=px)`. The `px` isn't part of the match, but the digit only matches when it's there.")
	};
}
