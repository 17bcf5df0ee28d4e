/*
 * Defines a tutorial lesson that teaches the @decorator line as a recipe to copy before the class
 * challenges use it. BuildAttempt returns an attempt with no instructions, hints, starter code or
 * test code. All of its content sits in four TutorialPanel entries, read in order: a warning about
 * lines that start with @, three rules with a Counter example, the meaning of each decorator in
 * plain words, and a pointer to the next lesson. Metadata marks the lesson as a Tutorial and
 * places it after lesson 20605 in the prerequisite chain.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier07_Classes;

/// <summary>
/// Lesson 20699 — Decorator syntax: a recipe for Tier 7.
///
/// Tier 7 (and beyond) uses @decorator syntax in several lessons: 20703 introduces @property,
/// 20704 uses @staticmethod and @classmethod, 20802 uses @abstractmethod. This short
/// tutorial explains the recipe BEFORE Tier 7 asks students to apply it; the full decorator
/// theory comes in Tier 12.
/// </summary>
public sealed class Lesson20699_DecoratorSyntaxRecipe : LessonStrategyBase
{
    /// <summary>
    /// Every grading field is empty. Instructions and Hints are empty collections, CodeTemplate and
    /// TestCode are string.Empty, and Seed is an empty dictionary, so the student has no code to
    /// write and nothing runs. The panel array order is the reading order: opening, rules,
    /// meanings, then Next. Only the second panel sets Code and CodeLanguage, and it tags its
    /// sample as python. The inline comments in that sample tie its lines to rules 1, 2 and 3, so
    /// changing the rules text means checking those comments as well. The lesson numbers in the
    /// panel text (20703, 20704, 20802, 20700) are plain text, so renumbering a lesson means
    /// editing them by hand.
    /// </summary>
    protected override BuiltAttempt BuildAttempt(Random rng) => new(
        Instructions: [],
        Hints: [],
        CodeTemplate: string.Empty,
        TestCode: string.Empty,
        Seed: new Dictionary<string, object>(),
        TutorialContent: new[]
        {
            new TutorialPanel(
                Heading: "You're about to see lines that start with @",
                Body:
                    "Over the next few lessons you'll meet `@property`, `@staticmethod`, `@classmethod`, " +
                    "and `@abstractmethod`. They're called **decorators**. Decorators are a real Python " +
                    "feature with a fascinating story we'll tell properly in Tier 12.\n\n" +
                    "For now, treat them as a *recipe* — when you see `@something` on the line above a " +
                    "`def`, copy the recipe exactly. Don't stress about *why* it works yet."),
            new TutorialPanel(
                Heading: "The recipe (just three rules)",
                Body:
                    "1. The `@name` line goes on its own line, **directly above** a `def`. No blank line " +
                    "between them.\n" +
                    "2. The decorator name is just an identifier — Python looks it up the same way it " +
                    "looks up any function name. Some come built-in (`property`, `staticmethod`, " +
                    "`classmethod`); others are imported (`from abc import abstractmethod`).\n" +
                    "3. You don't *call* the decorator yourself. Putting `@something` above the `def` " +
                    "is the call.",
                Code:
                    "class Counter:\n" +
                    "    def __init__(self):\n" +
                    "        self._n = 0\n" +
                    "\n" +
                    "    @property                  # rule 1: directly above the def\n" +
                    "    def count(self):           # rule 2: this getter is now read like an attribute\n" +
                    "        return self._n         # rule 3: you didn't call property(); the @ did\n" +
                    "\n" +
                    "c = Counter()\n" +
                    "print(c.count)  # 0  -- note: NO parentheses",
                CodeLanguage: "python"),
            new TutorialPanel(
                Heading: "What each one means in plain words",
                Body:
                    "**`@property`** — \"this method is read like a regular attribute.\" Callers write " +
                    "`obj.balance`, not `obj.balance()`. You'll meet it in Lesson 20703.\n\n" +
                    "**`@<name>.setter`** — pairs with the property above; runs whenever someone " +
                    "*assigns* to that attribute (`obj.balance = 50`). The body controls what happens " +
                    "before the value is stored.\n\n" +
                    "**`@staticmethod`** — \"this method doesn't need `self` — you can call it like a " +
                    "regular function.\" Lesson 20704.\n\n" +
                    "**`@classmethod`** — \"this method takes `cls` (the class itself) instead of " +
                    "`self`. Use it for factory methods.\" Lesson 20704.\n\n" +
                    "**`@abstractmethod`** — \"this method has no real body; subclasses must override " +
                    "it.\" Lesson 20802.\n\n" +
                    "Every one of those is *one decorator on top of one method.* If you can mimic the " +
                    "pattern, you can pass the lessons. The full theory — how decorators are functions " +
                    "that return functions — comes in Tier 12, where it'll feel obvious."),
            new TutorialPanel(
                Heading: "Next",
                Body:
                    "Click **Continue**. Lesson 20700 — Define a Class — kicks off Tier 7 properly."),
        });

    /// <summary>
    /// Id 20699 pairs with LessonNumber 699, the Id minus 20000, and every lesson here follows that
    /// pattern. Difficulty 1 and five minutes fit a page the student only reads. Kind Tutorial
    /// matches the empty grading fields above. Antipatterns is an empty list here, while the
    /// challenge lessons pass null. Lesson 20700 lists 20699 as its prerequisite, so this page sits
    /// between 20605 and the first class challenge.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new LessonMetadata(
            Id: 20699,
            Title: "Decorator syntax: a recipe for Tier 7",
            Description: "Take a friendly tour of Decorator syntax: a recipe for Tier 7 so you understand what you will do next and why it matters.",
            Category: LessonCategory.Classes,
            Difficulty: 1,
            Prerequisites: [20605],
            Tags: ["python", "tutorial", "classes", "decorator", "recipe"],
            EstimatedMinutes: 5,
            Antipatterns: [],
            Kind: LessonKind.Tutorial,
            Runtime: LessonGradingRuntime.CPython,
            Shape: LessonShape.ClassMembers,  // closest fit for tutorial-style decoration topics
            Preprocessor: LessonPreprocessor.None,
            LessonNumber: 699);
}
