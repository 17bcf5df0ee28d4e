/*
 * Defines four Python welcome-tier tutorial lessons, all set to `LessonKind.Tutorial` and the
 * CPython runtime. Each `BuildAttempt` returns a `BuiltAttempt` with empty instruction and hint
 * arrays, empty starter and grader strings, an empty dictionary and a list of `TutorialPanel`
 * pages, so all teaching content lives in the panels. A panel is built from a title and body, or a
 * title, body, code sample and "python" tag, or, once, a named `RunnableTemplate`. The id arrays
 * chain the lessons: 20005 lists 20004, 20006 lists 20005 and 20007 lists 20006.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier00_Welcome;

public sealed class Lesson20004_AnatomyOfAFunction : LessonStrategyBase {
    /// <summary>
    /// Where the JavaScript challenges pass null, this passes `Array.Empty&lt;string&gt;()`. The
    /// same holds for the other three tutorials here.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(20004, "Anatomy of a function", "Take a friendly tour of Anatomy of a function so you understand what you will do next and why it matters.", LessonCategory.Welcome, 1, new[] { 20003 }, new[] { "welcome", "python", "tutorial", "functions" }, 5, Array.Empty<string>(), LessonKind.Tutorial, LessonGradingRuntime.CPython, 4);

    protected override BuiltAttempt BuildAttempt(Random rng) {
        // The third panel gives only a starter snippet (RunnableTemplate), with no separate code
        // sample or language tag, so its text is the only thing shown besides the editor seed.
        IReadOnlyList<TutorialPanel> panels = new TutorialPanel[] {
            new("def, parens, colon, body",
                "Every function has the same shape:\n\n1. `def` — keyword that says \"I'm defining a function\".\n2. The function's **name** (your choice; lowercase_with_underscores by convention).\n3. `(` parameters `)` — values the caller hands in.\n4. `:` — colon ending the header.\n5. Indented body — what the function does.",
                $"def add(a, b):\n    return a + b",
                "python"),
            new("return vs. print",
                "`print(x)` shows `x` on the screen. `return x` **hands a value back to whoever called the function**. Most lesson tests will call your function and compare the **return value** — printing it isn't enough."),
            new("Try it",
                "Use the editor: define `double` that returns its argument doubled, then call it.",
                RunnableTemplate: $"def double(x):\n    return x * 2\n\nprint(double(5))  # 10")
        };
        // The lesson supplies no grader script and no starter text. The three panels carry
        // everything the student sees.
        return new BuiltAttempt(Array.Empty<string>(), Array.Empty<string>(), string.Empty, string.Empty, new Dictionary<string, object>(), panels);
    }
}

public sealed class Lesson20005_PrintFunction101 : LessonStrategyBase {
    public override LessonMetadata Metadata { get; } = new(20005, "print() 101", "Take a friendly tour of print() 101 so you understand what you will do next and why it matters.", LessonCategory.Welcome, 1, new[] { 20004 }, new[] { "welcome", "python", "tutorial", "print" }, 5, Array.Empty<string>(), LessonKind.Tutorial, LessonGradingRuntime.CPython, 5);

    protected override BuiltAttempt BuildAttempt(Random rng) {
        // The sample comments follow Python's `print` defaults. `print("x =", 42)` joins its
        // arguments with a space to give "x = 42", and `sep="-"` swaps that space to give "1-2-3".
        IReadOnlyList<TutorialPanel> panels = new TutorialPanel[] {
            new("The basics",
                "`print(...)` writes its arguments to standard output, separated by spaces, with a trailing newline.",
                "print(\"Hello, world!\")\nprint(\"x =\", 42)         # x = 42\nprint(1, 2, 3, sep=\"-\")  # 1-2-3",
                "python"),
            new("Mistake 1 — forgetting parentheses",
                "`print \"hi\"` is **Python 2**. Python 3 needs `print(\"hi\")`.\n\nIf you see `SyntaxError: Missing parentheses in call to 'print'`, that's why."),
            new("Mistake 2 — confusing print and return",
                "If a lesson asks for a function that **returns** a value, `print(...)` won't satisfy it. The grader can't read your screen — it only sees what your function returns."),
            new("Mistake 3 — `Console.WriteLine`",
                "That's C#. In Python it's just `print(...)`."),
            new("Mistake 4 — adding a number to a string",
                "`print(\"Score: \" + 5)` raises `TypeError`. Convert the number to a string first with `str(...)`:",
                "print(\"Score: \" + str(5))\n# A later lesson will introduce a cleaner way (f-strings).",
                "python")
        };
        return new BuiltAttempt(Array.Empty<string>(), Array.Empty<string>(), string.Empty, string.Empty, new Dictionary<string, object>(), panels);
    }
}

public sealed class Lesson20006_YourFirstSubmit : LessonStrategyBase {
    public override LessonMetadata Metadata { get; } = new(20006, "Your first submit", "Take a friendly tour of Your first submit so you understand what you will do next and why it matters.", LessonCategory.Welcome, 1, new[] { 20005 }, new[] { "welcome", "python", "tutorial" }, 4, Array.Empty<string>(), LessonKind.Tutorial, LessonGradingRuntime.CPython, 6);

    protected override BuiltAttempt BuildAttempt(Random rng) {
        // The panels render in array order and end with a "Next" page that points to lesson 20100.
        IReadOnlyList<TutorialPanel> panels = new TutorialPanel[] {
            new("Reading instructions",
                "Every Challenge lesson shows a numbered Instructions list. Read **all** of it before writing code — small details (\"all caps\", \"return don't print\", \"no trailing newline\") are usually what tests check."),
            new("Hints",
                "If you're stuck, expand the Hints accordion. Hints are progressive: hint 1 is the gentlest, hint N is the closest to the answer. Reading hints doesn't penalize you."),
            new("What submit does",
                "When you click **Submit** the platform runs hidden tests against your code. You'll see a list of green checks and red X's. Pass them all and the lesson is marked complete and the next lesson unlocks. Fail any and you can fix and resubmit — no penalty."),
            new("Why every starter has a `pass` in it",
                "Every Challenge opens with a *starter template* like this:\n\n" +
                "Notice the `pass` on the last line — that's not a typo. " +
                "**Python doesn't allow an empty function body.** A `def`, `class`, `if`, `for`, etc. " +
                "must have *at least one statement* underneath it, or the parser raises " +
                "`SyntaxError: expected an indented block`.\n\n" +
                "`pass` is Python's official **no-op** statement. It does nothing, but it satisfies " +
                "the \"need at least one line\" rule. You'll see `pass` everywhere in real Python code: " +
                "in abstract base classes, in `except` blocks that swallow expected errors, in stub " +
                "modules waiting to be filled in.\n\n" +
                "**For our Challenges, `pass` is a placeholder you should delete or replace** with " +
                "your actual solution. Every starter you'll see also has a trailing comment " +
                "(`# ← replace this with your code`) reminding you. If you forget and submit `pass` " +
                "as-is, the tests will fail with a clear message — no harm done, just try again.",
                "def greet():\n    pass  # ← replace this with your code\n\n# After your edit:\ndef greet():\n    return \"Hello, world!\"",
                "python"),
            new("Next",
                "Click **Continue**. Lesson 20100 — Hello World — is your first Challenge.")
        };
        // Same return shape as the other tutorials: everything sits in the panel list.
        return new BuiltAttempt(Array.Empty<string>(), Array.Empty<string>(), string.Empty, string.Empty, new Dictionary<string, object>(), panels);
    }
}

public sealed class Lesson20007_HowTestCodeWorks : LessonStrategyBase {
    public override LessonMetadata Metadata { get; } = new(20007, "How the test code works", "Take a friendly tour of How the test code works so you understand what you will do next and why it matters.", LessonCategory.Welcome, 1, new[] { 20006 }, new[] { "welcome", "python", "tutorial", "testing" }, 5, Array.Empty<string>(), LessonKind.Tutorial, LessonGradingRuntime.CPython, 7);

    protected override BuiltAttempt BuildAttempt(Random rng) {
        // Real grader snippet from Lesson20100 — but here, we show it as if it
        // were a Tutorial page so the student can read it BEFORE they have to
        // pass it. Once they're on a Challenge, the same pattern shows up
        // every time and feels familiar.
        const string graderSnippet =
            "def run_tests():\n" +
            "    results = []\n" +
            "    if 'greet' not in globals() or not callable(greet):\n" +
            "        results.append(\"FAIL:no function named greet was defined\")\n" +
            "        return results\n" +
            "    got = greet()\n" +
            "    if got == \"Hello, world!\":\n" +
            "        results.append(\"PASS:greet returned the expected string\")\n" +
            "    else:\n" +
            "        results.append(\"FAIL:expected 'Hello, world!' got \" + repr(got))\n" +
            "    return results";

        // The first panel's description matches the snippet's `run_tests()`: a list of `PASS:` and
        // `FAIL:` lines, run after the student's definitions.
        IReadOnlyList<TutorialPanel> panels = new TutorialPanel[] {
            new("There are two pieces of code per Challenge",
                "Every Challenge lesson has *your* code (top, editable) and " +
                "*the grader's* code (bottom, read-only). When you click " +
                "**Submit**, both get saved into one Python program — your " +
                "definitions first, then a function called `run_tests()` that " +
                "exercises them and writes a list of `PASS:` / `FAIL:` lines. " +
                "The platform reads that list to decide if you passed."),
            new("A real test harness, line by line",
                "Here's the full grader for *Lesson 20100 — Hello World*. Don't worry about understanding every construct yet — the next panels demystify each line.",
                graderSnippet,
                "python"),
            new("Two questions you'll have",
                "**Q1: What's `'greet' not in globals()`?**\n" +
                "Python keeps a dictionary of every name defined at the top level " +
                "of your module — that's `globals()`. Asking `'greet' not in " +
                "globals()` is the grader politely checking, *\"did the student " +
                "actually define a function named `greet`, or did they leave the " +
                "`pass` in the template?\"* If you did, the harness moves on; if you " +
                "didn't, you get a clean `FAIL:` instead of a confusing traceback.\n\n" +
                "**Q2: What's `callable(greet)`?**\n" +
                "It's just \"is `greet` something I can call with parentheses?\" " +
                "In a few lessons you'll define a *variable* called `greet` instead " +
                "of a *function*, and `callable` makes sure the grader doesn't blow " +
                "up trying to call a variable.\n\n" +
                "You don't need to use `globals()` or `callable()` in your own " +
                "solutions — they're tools the grader uses to give you better " +
                "error messages."),
            new("PASS / FAIL strings are the whole protocol",
                "Every line the grader appends to `results` starts with either " +
                "`PASS:` or `FAIL:`. The platform scans those prefixes — that's " +
                "the entire scoring protocol. You'll see the human-readable part " +
                "(`expected 'Hello, world!' got None`) in the panel under your " +
                "editor when something fails.\n\n" +
                "Bottom line: if you ever peek at the grader's code and see " +
                "`globals()`, `callable()`, `try`/`except`, or other things you " +
                "haven't been taught yet — that's *grader plumbing*, not Python " +
                "you need to learn right now. Each of those concepts gets a " +
                "proper introduction in its own tier."),
            new("Next",
                "Click **Continue**. Lesson 20100 — Hello World — is your first Challenge.")
        };
        // The BuiltAttempt's grader slot is left empty even though `graderSnippet` exists. The
        // snippet only reaches the student as panel text.
        return new BuiltAttempt(Array.Empty<string>(), Array.Empty<string>(), string.Empty, string.Empty, new Dictionary<string, object>(), panels);
    }
}
