/*
 * Builds a read-only tutorial lesson on ES Module export and import syntax. It carries fixed
 * metadata, and building an attempt returns a series of text panels instead of instructions,
 * starter code and tests. The syntax is shown as examples rather than graded because the lesson
 * runner executes a single file and cannot resolve `import` statements. Both the metadata and the
 * attempt are built from constants, so every attempt carries the same content.
 */
using SyleZa.Business.Domain.Lessons;
using LessonShape = SyleZa.Business.Domain.Lessons.LessonShape;

namespace SyleZa.Business.Domain.Lessons.Curriculum.JavaScript.Tier11_Modules;

public sealed class Lesson31099_EsModulesRecipe : LessonStrategyBase
{
    /// <summary>
    /// Metadata is created once per instance by the property initializer. The id 31099 and
    /// LessonNumber 1099 differ by 30000, the same offset the other lessons here use (31100/1100,
    /// 31101/1101, 31310/1310). LessonKind.Tutorial and the empty string array in the ninth
    /// argument set it apart from the challenge lessons, which pass null there.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        31099,
        "ES Modules: export/import recipe",
        "Learn ES Modules: export/import recipe with clear, friendly steps so you understand what it does and why it helps in real JavaScript projects.",
        LessonCategory.Patterns,
        2,
        new[] { 31005 },
        new[] { "javascript", "modules", "tutorial", "esm" },
        6,
        Array.Empty<string>(),
        LessonKind.Tutorial,
        Runtime: LessonGradingRuntime.NodeJavaScript,
        LessonNumber: 1099,
        Shape: LessonShape.ClassMembers);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // The panels move from the motivation, through named, default and namespace imports, to
        // the tier's later lessons and legacy module systems. Their order matters because the
        // namespace panel reuses the `math.js` file introduced in the named-exports panel.
        // Four-argument panels add a code sample and its language tag, "javascript"; two-argument
        // panels are prose only.
        var panels = new[]
        {
            new TutorialPanel("Why this tutorial exists", "Every real JavaScript codebase you'll encounter — Node, the browser, React, every modern build — splits its code across many files using **ES Modules** (ESM). Each file *exports* the values it wants to expose; other files *import* those values by name.\n\nOur lesson runner executes one file at a time, so we can't actually run `import` here. The challenges in this tier (IIFE, frozen-namespace) simulate the *shape* of a module within a single file. This tutorial gives you the syntax recipe so you'll recognize it immediately when you see real code."),
            new TutorialPanel("Named exports and named imports", "The most common pattern: a file declares functions or constants, then exports them by name.", "// math.js — the file being imported FROM\nexport function add(a, b) {\n    return a + b;\n}\n\nexport function subtract(a, b) {\n    return a - b;\n}\n\nexport const PI = 3.14159;\n\n// app.js — the file consuming math.js\nimport { add, subtract, PI } from \"./math.js\";\n\nconsole.log(add(2, 3));    // 5\nconsole.log(subtract(8, 1)); // 7\nconsole.log(PI);          // 3.14159", "javascript"),
            new TutorialPanel("Default exports", "A file can also designate a single \"main\" thing to export. The importer picks any name they want for it.", "// greet.js\nexport default function greet(name) {\n    return `Hello, ${name}!`;\n}\n\n// app.js — note: no braces around `greet`, and we can rename it\nimport sayHi from \"./greet.js\";\n\nconsole.log(sayHi(\"Ada\")); // \"Hello, Ada!\"", "javascript"),
            new TutorialPanel("Namespace import", "If you want every export from a file bundled into one object, use `* as`:", "// app.js\nimport * as Math from \"./math.js\";\n\nconsole.log(Math.add(2, 3));    // 5\nconsole.log(Math.subtract(8, 1)); // 7\nconsole.log(Math.PI);            // 3.14159", "javascript"),
            new TutorialPanel("How this connects to the next few lessons", "The remaining Tier 11 challenges (IIFE, `Symbol.iterator`, `Object.freeze`, namespace-as-frozen-object) all show patterns that *predate* ESM or work *within* a single file. They're worth knowing for two reasons:\n\n- **IIFE** (Immediately Invoked Function Expression) is how JavaScript faked modules before ESM   was standardized. You'll still see it in older code and in build-tool output.\n- **Frozen-namespace objects** (`Object.freeze({ add, subtract })`) are the closest thing to a   module you can build in a single file. The mental model is identical to a real ESM module.\n\nWhen you switch to writing real ESM, the conversion is mechanical: replace each line of the frozen namespace's contents with `export function ...`."),
            new TutorialPanel("Side note: legacy module systems", "Older Node code uses **CommonJS**: `require(\"./math\")` to import, `module.exports = { add }` to export. Browser-targeted bundlers also produced **AMD** (`define([...], function() { ... })`) for a while.\n\nYou don't need to memorize either of those — modern code is overwhelmingly ESM. But when you stumble on a `require(...)` in old Node code, you'll know it's the same idea with different spelling."),
            new TutorialPanel("Next", "Click **Continue**. The IIFE pattern in Lesson 31100 is the historical predecessor to ESM. After that, `Symbol`, `Object.freeze`, and the namespace pattern fill in the rest of the Tier 11 picture."),
        };

        // Every other slot is empty: no instructions, no hints, no starter text, no test script
        // and an empty dictionary. The panels array is the only content the attempt carries, so
        // there is nothing to grade.
        return new BuiltAttempt(Array.Empty<string>(), Array.Empty<string>(), string.Empty, string.Empty, new Dictionary<string, object>(), panels, null);
    }
}
