/*
 * Parses the command line into one of three commands: list the lesson catalogue, print one lesson
 * for a chosen seed and locale, or grade a submission file with the grading engine for the
 * lesson's runtime. Run picks the command from the first argument. Each command reads its
 * positional arguments from fixed indexes and passes the rest to ParseOptions, which accepts only
 * the options that command names. Usage problems, including a submission an engine refuses, are
 * raised as UsageException, which Run turns into a printed message and exit code 2. Grading
 * returns 0 on success and 1 otherwise.
 */
using System.Text.Json;
using SyleZa.Business.Domain.CodeExecution.Execution;
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Translations;

namespace SyleZa;

/// <summary>
/// The command-line start: <c>list</c>, <c>show &lt;id&gt;</c> and <c>grade &lt;id&gt; &lt;file&gt;</c>.
/// </summary>
public static class Program
{
    /// <summary>
    /// Printed for an unknown command and for a missing or non-numeric lesson id.
    /// </summary>
    private const string Usage =
        "usage: list | show <id> [--seed N] [--locale en|es] [--translation FILE] | grade <id> <submission-file> [--seed N] [--theme T] [--std STD] [--dialect gnu|nasm|fasm] [--stdin FILE]";

    /// <summary>
    /// Run takes the writer as a parameter, so its output can go somewhere other than the console.
    /// </summary>
    public static int Main(string[] args) => Run(args, Console.Out);

    /// <summary>Runs one command, writing to <paramref name="output"/>; returns the exit code.</summary>
    public static int Run(string[] args, TextWriter output)
    {
        try
        {
            // An empty argument array gives null here, which falls to the default arm: the usage
            // text is printed and the exit code is 2.
            return args.FirstOrDefault() switch
            {
                "list" => List(output),
                "show" => Show(args, output),
                "grade" => Grade(args, output),
                _ => Refuse(output, Usage),
            };
        }
        catch (UsageException e)
        {
            // Only UsageException is caught, so any other exception propagates out of Run.
            return Refuse(output, e.Message);
        }
    }

    private static int List(TextWriter output)
    {
        foreach (var lesson in LessonCatalog.All)
        {
            var m = lesson.Metadata;
            // The id is right-aligned in 6 characters, the runtime is padded to 14 and the kind to
            // 9. Longer values are not cut off; they push the later columns along.
            output.WriteLine($"{m.Id,6}  {m.Runtime,-14}  {m.Kind,-9}  {m.Title}");
        }
        return 0;
    }

    private static int Show(string[] args, TextWriter output)
    {
        // Options start at index 2, after "show" and the id.
        var options = ParseOptions(args, 2, "--seed", "--locale", "--translation");
        var lesson = FindLesson(args);
        var locale = CurriculumLocale.En;
        if (options.TryGetValue("--locale", out var raw))
        {
            // Without --locale the locale stays English; a value that Normalize cannot map (null)
            // is a usage error.
            locale = CurriculumLocaleResolver.Normalize(raw) ?? throw new UsageException($"unknown locale '{raw}'");
        }
        // A null translation is passed on to BuildLocalized and LocalizeText when no --translation
        // file is given.
        var translation = options.TryGetValue("--translation", out var file) ? ReadTranslation(file) : null;
        var attempt = lesson.BuildLocalized(Seed(options), translation);
        var text = lesson.LocalizeText(translation);
        var m = lesson.Metadata;

        output.WriteLine($"# {m.Id} {text.Title.For(locale)}");
        output.WriteLine($"{m.Runtime} {m.Kind}, difficulty {m.Difficulty}, about {m.EstimatedMinutes} min");
        output.WriteLine(text.Description.For(locale));
        Section(output, "Instructions", attempt.Instructions.Select(l => l.For(locale)).ToList());
        Section(output, "Hints", attempt.Hints.Select(l => l.For(locale)).ToList());
        // A lesson without tutorial content yields null here, which becomes an empty sequence, so
        // no panels are written.
        foreach (var panel in attempt.TutorialContent?.Select(p => p.For(locale)) ?? [])
        {
            output.WriteLine();
            output.WriteLine($"## {panel.Heading}");
            output.WriteLine(panel.Body);
            // The code fence is written only when the panel has code, tagged with its
            // CodeLanguage.
            if (!string.IsNullOrEmpty(panel.Code))
            {
                output.WriteLine($"```{panel.CodeLanguage}");
                output.WriteLine(panel.Code);
                output.WriteLine("```");
            }
        }
        Block(output, "Starter", attempt.CodeTemplate);
        Block(output, "Test code", attempt.TestCode);

        // Tracks whose base reports the tokens a lesson introduces offer GetIntroducedTokens().
        var introduced = lesson.GetType().GetMethod("GetIntroducedTokens", Type.EmptyTypes)?.Invoke(lesson, null);
        // Invoke gives null only when the method was not found. An empty list is still printed, as
        // "[]".
        if (introduced is not null)
        {
            // Serialising with the runtime type writes the list's actual elements rather than
            // treating the value as a plain object.
            Block(output, "Introduced tokens", JsonSerializer.Serialize(introduced, introduced.GetType()));
        }
        return 0;
    }

    private static int Grade(string[] args, TextWriter output)
    {
        // Options start at index 3, after "grade", the id and the submission file.
        var options = ParseOptions(args, 3, "--seed", "--theme", "--std", "--dialect", "--stdin");
        var lesson = FindLesson(args);
        // The tutorial check comes before the file checks, so a tutorial is refused even when the
        // file argument is missing.
        if (lesson.Metadata.Kind == LessonKind.Tutorial)
        {
            throw new UsageException($"lesson {lesson.Metadata.Id} is a tutorial: it has nothing to grade");
        }
        if (args.Length < 3 || !File.Exists(args[2]))
        {
            throw new UsageException(args.Length < 3 ? "grade needs a submission file" : $"no such file: {args[2]}");
        }
        var engine = GradingEngines.For(lesson.Metadata.Runtime);
        // Missing options come through as null, and each engine applies its own default (for
        // example, the plan's first dialect or its standard).
        var stdin = options.GetValueOrDefault("--stdin");
        // The stdin file is checked before the attempt is built; its contents, not its path, go
        // into GradeOptions.
        if (stdin is not null && !File.Exists(stdin))
        {
            throw new UsageException($"no such file: {stdin}");
        }

        var attempt = lesson.Build(Seed(options));
        RoslynExecutionResult result;
        try
        {
            // GradeOptions takes its arguments in order: theme, standard, dialect and stdin text.
            result = engine.Grade(lesson, attempt, File.ReadAllText(args[2]), new GradeOptions(
                options.GetValueOrDefault("--theme"),
                options.GetValueOrDefault("--std"),
                options.GetValueOrDefault("--dialect"),
                stdin is null ? null : File.ReadAllText(stdin)));
        }
        catch (SubmissionRefusedException e)
        {
            // A refused submission becomes a usage error (exit 2) rather than a failed grade (exit
            // 1).
            throw new UsageException(e.Message);
        }

        foreach (var error in result.CompilationErrors)
        {
            output.WriteLine($"ERROR: {error}");
        }
        foreach (var test in result.TestResults)
        {
            output.WriteLine(test.Message);
        }
        var passed = result.TestResults.Count(t => t.Passed);
        // Each compile-error line counts as a failure. Example: 3 tests with 2 passing and no
        // errors prints "2 passed, 1 failed"; 2 error lines and no tests prints "0 passed, 2
        // failed".
        output.WriteLine($"{passed} passed, {result.TestResults.Count - passed + result.CompilationErrors.Count} failed");
        // The exit code follows the engine's Success flag, not the counts printed above.
        return result.Success ? 0 : 1;
    }

    /// <summary>Reads a <see cref="LessonTranslation"/> from a JSON file (camelCase names).</summary>
    private static LessonTranslation ReadTranslation(string file)
    {
        try
        {
            // The Web defaults read camelCase names without regard to case. A file holding just
            // JSON null deserialises to null and is reported as empty.
            return JsonSerializer.Deserialize<LessonTranslation>(File.ReadAllText(file), new JsonSerializerOptions(JsonSerializerDefaults.Web))
                ?? throw new UsageException($"empty translation file: {file}");
        }
        catch (Exception e) when (e is IOException or JsonException or UnauthorizedAccessException)
        {
            // Only I/O, JSON and access errors are rewrapped; the UsageException thrown above does
            // not match the filter and passes through unchanged.
            throw new UsageException($"cannot read translation {file}: {e.Message}");
        }
    }

    private static LessonStrategyBase FindLesson(string[] args)
    {
        // The lesson id must be the second argument and parse as an int.
        if (args.Length < 2 || !int.TryParse(args[1], out var id))
        {
            throw new UsageException(Usage);
        }
        return LessonCatalog.Find(id) ?? throw new UsageException($"no lesson has id {id}");
    }

    /// <summary>
    /// Without --seed the seed is 1, so repeated runs build the same attempt.
    /// </summary>
    private static int Seed(IReadOnlyDictionary<string, string> options) =>
        !options.TryGetValue("--seed", out var text) ? 1
        : int.TryParse(text, out var seed) ? seed
        : throw new UsageException($"--seed takes a whole number, not '{text}'");

    /// <summary>Reads the --name value pairs that follow the positional arguments.</summary>
    private static Dictionary<string, string> ParseOptions(string[] args, int positional, params string[] known)
    {
        var options = new Dictionary<string, string>();
        // Starting at the smaller of the two values means a short argument list yields no options.
        // Example: "grade 5 a.s --dialect nasm" reads index 3 as the name and index 4 as its
        // value. A repeated option keeps its last value.
        for (var i = Math.Min(positional, args.Length); i < args.Length; i += 2)
        {
            if (!known.Contains(args[i]) || i + 1 >= args.Length)
            {
                throw new UsageException($"unknown or incomplete option '{args[i]}'");
            }
            options[args[i]] = args[i + 1];
        }
        return options;
    }

    private static void Section(TextWriter output, string heading, IReadOnlyList<string> lines)
    {
        // An empty list writes nothing, not even the heading.
        if (lines.Count == 0)
        {
            return;
        }
        output.WriteLine();
        output.WriteLine($"## {heading}");
        for (var i = 0; i < lines.Count; i++)
        {
            // Items are numbered from 1.
            output.WriteLine($"{i + 1}. {lines[i]}");
        }
    }

    private static void Block(TextWriter output, string heading, string text)
    {
        // Null or empty text is skipped along with its heading.
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        output.WriteLine();
        output.WriteLine($"## {heading}");
        output.WriteLine(text);
    }

    private static int Refuse(TextWriter output, string message)
    {
        output.WriteLine(message);
        // Exit code 2 marks usage errors, kept apart from 1 for a failed grade.
        return 2;
    }

    private sealed class UsageException(string message) : Exception(message);
}
