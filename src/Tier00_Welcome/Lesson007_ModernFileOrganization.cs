/*
 * Builds a read-only tutorial lesson about how C# source files are laid out, with nothing for the
 * learner to write or run. BuildAttempt ignores its random source and returns the same six
 * explanatory panels on every call. It wraps them in a BuiltAttempt whose other arguments are all
 * empty or null. The Metadata property is a separate, fixed description of the lesson: its
 * identity, its prerequisite, its tags and its grading settings. Nothing is shared between the two
 * members, so they can be read in either order.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier00_Welcome
{
    /// <summary>
    /// Tutorial lesson on the shape of C# files: the *classic* wrapper
    /// (namespace + class + Main), top-level statements, file-scoped
    /// namespaces, and the two wrappers the platform uses for challenges.
    /// </summary>
    public sealed class Lesson007_ModernFileOrganization : LessonStrategyBase
    {
        /// <summary>
        /// The rng parameter is never read, so every call yields the same content. Unlike a
        /// challenge, there is no randomized input to vary between attempts, and callers can rely
        /// on identical output across retries.
        /// </summary>
        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            // The panels sit in the array in the order the tutorial reads, from the older
            // block-scoped layout through top-level statements and file-scoped namespaces to the
            // platform's two wrappers, a cheat sheet and a closing prompt. The fourth and sixth
            // panels pass no Code argument, so they are text-only. Every snippet embedded in a
            // Code string uses "\n" joins and escaped quotes, so each string holds literal source
            // text and is never compiled here. If you reorder the panels, check the prose: the
            // cheat sheet's numbered shapes 4 and 5 repeat the wrapper panel's Tier 1-3 and Tier
            // 4+ split, and the last panel announces that this is the final Tier 0 tutorial.
            var panels = new[]
            {
                new TutorialPanel(
                    Heading: "The 'classic' shape",
                    Body:
                        "If you've seen pre-2020 C# tutorials, every Hello World looks like " +
                        "this — a *namespace* wrapping a *class* wrapping a " +
                        "`static void Main` method. There's a lot of ceremony before " +
                        "you actually get to print:",
                    Code:
                        "using System;\n" +
                        "\n" +
                        "namespace MyApp\n" +
                        "{\n" +
                        "    public class Program\n" +
                        "    {\n" +
                        "        public static void Main(string[] args)\n" +
                        "        {\n" +
                        "            Console.WriteLine(\"Hello, World!\");\n" +
                        "        }\n" +
                        "    }\n" +
                        "}",
                    CodeLanguage: "csharp"),

                new TutorialPanel(
                    Heading: "Top-level statements (C# 9+)",
                    Body:
                        "Modern C# lets you skip the wrapper entirely for simple " +
                        "programs. Anything you write at the top of a `.cs` file is " +
                        "treated as the body of an implicit `Main` method:",
                    Code:
                        "// Program.cs — that's the whole file.\n" +
                        "Console.WriteLine(\"Hello, World!\");",
                    CodeLanguage: "csharp"),

                new TutorialPanel(
                    Heading: "File-scoped namespaces (C# 10+)",
                    Body:
                        "When you do need a namespace (e.g. for a library or larger " +
                        "app), the **file-scoped** form lets you skip the extra braces " +
                        "and indentation. The `namespace` keyword followed by a `;` " +
                        "makes everything else in the file part of that namespace:",
                    Code:
                        "// File-scoped — no braces, no extra indentation.\n" +
                        "namespace MyApp;\n" +
                        "\n" +
                        "public class Greeter\n" +
                        "{\n" +
                        "    public string Hello() => \"Hi!\";\n" +
                        "}",
                    CodeLanguage: "csharp"),

                new TutorialPanel(
                    Heading: "Why our challenges look different — two wrappers",
                    Body:
                        "Every Challenge lesson wraps your code automatically before " +
                        "running it, but the platform uses **two different wrappers** " +
                        "depending on what the lesson is teaching:\n" +
                        "\n" +
                        "**Tier 1-3 (variables, expressions, control flow):** your code " +
                        "becomes the body of a `Run()` method on `Solution`. You write " +
                        "statements only — `int x = 5;`, `Console.WriteLine(x);`. No " +
                        "method declaration, no access modifiers, no `static`. This " +
                        "matches how every C# textbook introduces variables: as locals " +
                        "in a method, not as fields on a class.\n" +
                        "\n" +
                        "**Tier 4+ (methods, classes, properties, inheritance, ...):** " +
                        "your code becomes class members of `Solution`. You write " +
                        "`public void Greet() { ... }` or `public int x = 5;` directly. " +
                        "This is the right shape once the lesson topic IS the class " +
                        "member.\n" +
                        "\n" +
                        "Why two wrappers? Because the alternative — making every lesson " +
                        "use class members — would force Tier 1 students to learn " +
                        "`public`, `static`, and field initializers just to print Hello " +
                        "World. The platform picks the simpler shape so the lesson never " +
                        "asks you to understand a Tier-7+ concept to demo a Tier-1 one.\n" +
                        "\n" +
                        "Outside the platform, **prefer top-level statements + " +
                        "file-scoped namespaces** for new code. They're shorter, clearer, " +
                        "and what the C# team recommends for new projects."),

                new TutorialPanel(
                    Heading: "Quick cheat sheet",
                    Body:
                        "When you read C# online or in your own projects, you'll bounce " +
                        "between five shapes. All compile and all are valid — pick the " +
                        "one that fits the project:",
                    Code:
                        "// 1. Top-level statements (modern, default for new console apps)\n" +
                        "Console.WriteLine(\"Hello\");\n" +
                        "\n" +
                        "// 2. File-scoped namespace + class (modern library code)\n" +
                        "namespace MyApp;\n" +
                        "public class Greeter { public string Hello() => \"Hi\"; }\n" +
                        "\n" +
                        "// 3. Block-scoped namespace + class (older code, still valid)\n" +
                        "namespace MyApp\n" +
                        "{\n" +
                        "    public class Greeter { /* ... */ }\n" +
                        "}\n" +
                        "\n" +
                        "// 4. Tier 1-3 challenge wrapper (locals + statements only)\n" +
                        "//    You type:    int x = 5;\n" +
                        "//    Platform compiles:\n" +
                        "public class Solution { public void Run() { int x = 5; } }\n" +
                        "\n" +
                        "// 5. Tier 4+ challenge wrapper (class members)\n" +
                        "//    You type:    public string Hello() => \"Hi\";\n" +
                        "//    Platform compiles:\n" +
                        "public class Solution { public string Hello() => \"Hi\"; }",
                    CodeLanguage: "csharp"),

                new TutorialPanel(
                    Heading: "Continue",
                    Body:
                        "That's the last Tier 0 tutorial. Click **Continue** below, " +
                        "then pick **Lesson 100 — Hello, World!** in the sidebar to " +
                        "start your first Challenge.")
            };

            // Apart from the panel array, every argument is an empty array, an empty string, a
            // freshly created empty dictionary or null. That leaves the panels as the only content
            // this attempt carries. A new dictionary is allocated on each call rather than reused,
            // so no state is shared between attempts.
            return new BuiltAttempt(Array.Empty<string>(), Array.Empty<string>(),
                                    string.Empty, string.Empty,
                                    new Dictionary<string, object>(),
                                    panels, null);
        }

        /// <summary>
        /// This get-only auto-property is initialized once per lesson instance and never
        /// reassigned. Id 7 with Prerequisites { 6 } chains this lesson directly after lesson 6.
        /// The closing panel's pointer to Lesson 100 is plain text only; nothing in this metadata
        /// refers to that lesson. Kind is Tutorial, yet Runtime and Shape still carry a compiler
        /// runtime and the class-members shape, because the record requires every field to be
        /// supplied. Difficulty 1 and EstimatedMinutes 6 are fixed values describing this lesson.
        /// The "csharp-12" tag is only a label string, and nothing in this class checks it against
        /// the compiler.
        /// </summary>
        public override LessonMetadata Metadata { get; } = new(
            Id:           7,
            Title:              "How real C# files are organized",
            Description:            "A quick peek at how real C# files look today — and why our " +
                                 "challenges still use a simple `Solution` wrapper (you'll " +
                                 "understand both).",
            Category:           LessonCategory.Welcome,
            Difficulty:         1,
            Prerequisites:      new[] { 6 },
            Tags:               new[] { "welcome", "tutorial", "modern", "csharp-12", "file-structure" },
            EstimatedMinutes:   6,
            Antipatterns:  Array.Empty<string>(),
            Kind:               LessonKind.Tutorial,
            Runtime:            LessonGradingRuntime.RoslynCSharp,
            Shape:              LessonShape.ClassMembers);
    }
}
