using System.Text;
using SyleZa.Business.Domain.Lessons.Translations;

namespace SyleZa.Business.Domain.Lessons;

/// <summary>
/// Base of every lesson. A lesson describes itself through <see cref="Metadata"/> and builds one
/// randomised attempt per <see cref="Random"/>; the helpers below are shared by all tracks.
/// </summary>
public abstract class LessonStrategyBase
{
    public abstract LessonMetadata Metadata { get; }

    protected abstract BuiltAttempt BuildAttempt(Random rng);

    /// <summary>Builds the attempt for a seed; the same seed gives the same attempt.</summary>
    public BuiltAttempt Build(int seed) => BuildAttempt(new Random(seed));

    // ── Word pools ─────────────────────────────────────────────────────────────
    // Greetings and places share no word; greetings end in no punctuation; identifiers are valid,
    // non-keyword C#, Python and JavaScript names; no entry holds a quote or a backslash.

    public static readonly string[] CommonGreetings = ["Hello", "Hi", "Howdy", "Greetings", "Welcome", "Hey"];

    public static readonly string[] CommonPersonNames = ["Ada", "Linus", "Grace", "Alan", "Barbara", "Dennis", "Margaret", "Ken"];

    public static readonly string[] CommonPlaces = ["Paris", "Tokyo", "Lima", "Cairo", "Oslo", "Nairobi"];

    public static readonly string[] CommonIdentifiers = ["score", "count", "total", "level", "points", "amount", "speed", "width"];

    public static readonly string[] CommonColors = ["red", "green", "blue", "orange", "purple", "yellow"];

    // ── Picking ────────────────────────────────────────────────────────────────

    protected static T Pick<T>(Random rng, params T[] items) => items[rng.Next(items.Length)];

    /// <summary>A random element that differs from <paramref name="exclude"/>.</summary>
    protected static T PickDistinct<T>(Random rng, IReadOnlyList<T> items, T exclude)
    {
        var others = items.Where(item => !EqualityComparer<T>.Default.Equals(item, exclude)).ToArray();
        return others[rng.Next(others.Length)];
    }

    // ── Escaping for generated test code ──────────────────────────────────────

    /// <summary>Makes text safe inside a regular C# "..." literal (no quotes added).</summary>
    protected static string EscapeCs(string s) => Escape(s, '"');

    /// <summary>Makes text safe inside a single-quoted Python '...' literal (no quotes added).</summary>
    protected static string EscapePy(string s) => Escape(s, '\'');

    private static string Escape(string s, char quote)
    {
        var sb = new StringBuilder(s.Length);
        foreach (var c in s)
        {
            sb.Append(c switch
            {
                '\\' => "\\\\",
                '\n' => "\\n",
                '\r' => "\\r",
                '\t' => "\\t",
                '\0' => "\\0",
                _ when c == quote => "\\" + c,
                _ => c.ToString(),
            });
        }
        return sb.ToString();
    }

    // ── C# test harness ───────────────────────────────────────────────────────
    // A test fragment is a statement list over `s` (the learner's Solution, made once) and `results`
    // (the lines PASS:/FAIL:/ERROR:). The harness is a top-level class beside Solution, so it adds no
    // member to the learner's class; its own names start with __.

    /// <summary>Name of the harness class and its method that the C# engine calls.</summary>
    public const string HarnessClassName = "SyleZaTestHarness";
    public const string HarnessMethodName = "RunTests";

    /// <summary>Turns a test fragment into a complete test source.</summary>
    protected static string WrapTestBody(string body) => Harness(string.Empty, body);

    /// <summary>Like <see cref="WrapTestBody"/>, and first runs the learner's statements once.</summary>
    protected static string WrapTestBodyForLocals(string body) => Harness("""
        try { s.Run(); }
        catch (Exception __ex) { results.Add("ERROR: your code threw '" + (__ex.InnerException ?? __ex).Message + "'"); return results.ToArray(); }

        """, body);

    private static string Harness(string prologue, string body) => $$"""
        using System;
        using System.Collections.Generic;
        using System.Linq;

        public static class {{HarnessClassName}}
        {
            public static string[] {{HarnessMethodName}}()
            {
                var results = new List<string>();
                var s = new Solution();
        {{prologue}}        try
                {
        {{body}}
                }
                catch (Exception __ex)
                {
                    results.Add("ERROR: " + (__ex.InnerException ?? __ex).GetType().Name + ": " + (__ex.InnerException ?? __ex).Message);
                }
                return results.ToArray();
            }
        }
        """;

    /// <summary>Name of the dictionary in which a method-body Solution records its locals.</summary>
    public const string CapturedLocalsField = "__locals";

    /// <summary>
    /// Declares <c>actualType</c> (the local's declared type, or void when it was not declared) and
    /// <c>actualValue</c> for the learner's local; the temporaries stay inside the enclosing block.
    /// </summary>
    protected static string LookupLocalSnippet(string localName) =>
        $"var (actualType, actualValue) = s.{CapturedLocalsField}.TryGetValue(\"{localName}\", out var __cap_{localName}) ? __cap_{localName} : (typeof(void), (object?)null);";

    // ── Localisation ──────────────────────────────────────────────────────────

    /// <summary>
    /// Lets a track whose test code carries the starter put the translated starter into it.
    /// Null keeps the test code as it is.
    /// </summary>
    protected virtual string? LocalizeEmbeddedStarter(string testCode, LessonTranslation tr, IReadOnlyDictionary<string, object> seed) => null;

    /// <summary>The lesson's title and description in both languages; English where the translation is silent.</summary>
    public LocalizedLessonText LocalizeText(LessonTranslation? tr) =>
        new(Pair(Metadata.Title, tr?.Title), Pair(Metadata.Description, tr?.Description));

    /// <summary>
    /// Builds the attempt for a seed in both languages: the prose as English/Spanish pairs, Spanish
    /// where the translation gives it and English where it is silent. A translated starter gets the
    /// seed's values and, through <see cref="LocalizeEmbeddedStarter"/>, goes into test code that
    /// carries the starter; the grading itself stays as built.
    /// </summary>
    public LocalizedBuiltAttempt BuildLocalized(int seed, LessonTranslation? tr)
    {
        var attempt = Build(seed);
        var starter = attempt.CodeTemplate;
        var testCode = attempt.TestCode;
        if (tr is not null && !string.IsNullOrEmpty(tr.CodeTemplate))
        {
            starter = ApplySeedTokens(tr.CodeTemplate, attempt.Seed);
            testCode = LocalizeEmbeddedStarter(attempt.TestCode, tr, attempt.Seed) ?? attempt.TestCode;
        }
        var panels = attempt.TutorialContent?.Select((panel, i) =>
        {
            var translated = tr?.TutorialContent?.ElementAtOrDefault(i);
            return new LocalizedTutorialPanel(
                Pair(panel.Heading, translated?.Heading), Pair(panel.Body, translated?.Body),
                panel.Code, panel.CodeLanguage, panel.RunnableTemplate);
        }).ToList();
        return new LocalizedBuiltAttempt(
            Pairs(attempt.Instructions, tr?.Instructions), Pairs(attempt.Hints, tr?.Hints),
            starter, testCode, attempt.Seed, panels, attempt.CapturedLocals);
    }

    private static L Pair(string english, string? spanish) => new(english, spanish ?? english);

    private static IReadOnlyList<L> Pairs(IReadOnlyList<string> english, IReadOnlyList<string>? spanish) =>
        english.Select((text, i) => Pair(text, spanish?.ElementAtOrDefault(i))).ToList();

    /// <summary>Replaces each {{key}} in the template with the seed's value for that key.</summary>
    public static string ApplySeedTokens(string template, IReadOnlyDictionary<string, object?> seed)
    {
        foreach (var (key, value) in seed)
        {
            template = template.Replace("{{" + key + "}}", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
        }
        return template;
    }
}
