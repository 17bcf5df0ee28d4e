using System.Diagnostics;
using System.Runtime.Loader;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using SyleZa.Business.Domain.Lessons;
using SyleZa.Data.DTOs;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>
/// Grades RoslynCSharp lessons: wraps the submission by the lesson's shape into the class
/// <c>Solution</c>, compiles it with the attempt's test harness in memory, and runs the harness in a
/// collectible load context on its own thread with a time limit.
/// </summary>
public sealed class RoslynCSharpEngine : ILessonGradingEngine
{
    /// <summary>How long the harness may run before the engine gives up on it.</summary>
    public static readonly TimeSpan TimeLimit = TimeSpan.FromSeconds(2);

    private const string SubmissionPath = "submission.cs";

    private const string Usings = """
        using System;
        using System.Collections.Generic;
        using System.Linq;
        using System.Text;
        using System.Threading;
        using System.Threading.Tasks;
        """;

    private static readonly CSharpParseOptions ParseOptions = new(LanguageVersion.Latest);

    private static readonly Lazy<MetadataReference[]> References = new(() =>
        ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")!)
            .Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries)
            .Select(path => (MetadataReference)MetadataReference.CreateFromFile(path))
            .ToArray());

    public RoslynExecutionResult Grade(LessonStrategyBase lesson, BuiltAttempt attempt, string submission, GradeOptions options)
    {
        var watch = Stopwatch.StartNew();
        submission = submission.Replace("\r\n", "\n");
        var test = CSharpSyntaxTree.ParseText(attempt.TestCode, ParseOptions, "test.cs");
        var compilation = CSharpCompilation.Create(
            "SyleZaSubmission" + Guid.NewGuid().ToString("N"),
            [test],
            References.Value,
            new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, nullableContextOptions: NullableContextOptions.Enable));

        if (lesson.Metadata.Shape == LessonShape.MethodBody)
        {
            // First with an empty statement where the captures go, to see which of the named locals
            // the learner declared. One declared but never assigned gives its type and no value.
            var probe = Parse(MethodBody(submission, "        ;\n"));
            compilation = compilation.AddSyntaxTrees(probe);
            var declared = DeclaredLocals(compilation, probe);
            var captures = string.Concat((attempt.CapturedLocals ?? [])
                .Where(declared.ContainsKey)
                .Select(name => declared[name] is { } type
                    ? $"        {LessonStrategyBase.CapturedLocalsField}[\"{name}\"] = (typeof({type}), null);\n"
                    : $"        __Capture(\"{name}\", {name});\n"));
            compilation = compilation.ReplaceSyntaxTree(probe, Parse(MethodBody(submission, captures)));
        }
        else
        {
            compilation = compilation.AddSyntaxTrees(Parse(ClassMembers(submission)));
        }

        using var image = new MemoryStream();
        var emitted = compilation.Emit(image);
        if (!emitted.Success)
        {
            var errors = emitted.Diagnostics
                .Where(d => d.Severity == DiagnosticSeverity.Error)
                .Select(d => d.ToString())
                .ToList();
            return new RoslynExecutionResult(false, errors, [], string.Empty, string.Empty, watch.ElapsedMilliseconds);
        }

        image.Position = 0;
        var (lines, output, error) = Run(image);
        var results = lines.Select(TestResult.FromLine).ToList();
        if (error.Length > 0)
        {
            results.Add(TestResult.Error(error));
        }
        var success = results.Count > 0 && results.All(r => r.Passed);
        return new RoslynExecutionResult(success, [], results, output, error, watch.ElapsedMilliseconds);
    }

    private static SyntaxTree Parse(string source) => CSharpSyntaxTree.ParseText(source, ParseOptions, "solution.cs");

    private static string ClassMembers(string submission) => $$"""
        {{Usings}}

        public class Solution
        {
        #line 1 "{{SubmissionPath}}"
        {{submission}}
        #line default
        }
        """;

    /// <summary>
    /// The learner's statements as the body of Run(); each capture records a local's declared type
    /// and its value in the dictionary that LookupLocalSnippet reads.
    /// </summary>
    private static string MethodBody(string submission, string captures) => $$"""
        {{Usings}}

        public class Solution
        {
            public readonly Dictionary<string, (Type, object?)> {{LessonStrategyBase.CapturedLocalsField}} = new();

            private void __Capture<T>(string name, T value) => {{LessonStrategyBase.CapturedLocalsField}}[name] = (typeof(T), value);

            public void Run()
            {
        #line 1 "{{SubmissionPath}}"
        {{submission}}
        #line default
        {{captures}}    }
        }
        """;

    /// <summary>
    /// The locals in scope at Run()'s last statement, that is those the learner declared at its top
    /// level, each with null when it is definitely assigned there, else the name of its type.
    /// </summary>
    private static Dictionary<string, string?> DeclaredLocals(CSharpCompilation compilation, SyntaxTree probe)
    {
        var run = probe.GetRoot().DescendantNodes().OfType<MethodDeclarationSyntax>()
            .FirstOrDefault(m => m.Identifier.Text == "Run" && m.Body is not null);
        if (run is null || run.Body!.Statements.Count == 0)
        {
            return [];
        }
        var model = compilation.GetSemanticModel(probe);
        var last = run.Body.Statements[^1];
        var flow = model.AnalyzeDataFlow(last);
        return model.LookupSymbols(last.SpanStart)
            .OfType<ILocalSymbol>()
            .DistinctBy(local => local.Name)
            .ToDictionary(local => local.Name, local =>
                flow is not { Succeeded: true } || flow.DefinitelyAssignedOnEntry.Contains(local, SymbolEqualityComparer.Default)
                    ? null
                    : local.Type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat));
    }

    /// <summary>Runs the harness; a run that outlasts the time limit is left behind and reported as an error.</summary>
    private static (string[] Lines, string Output, string Error) Run(Stream image)
    {
        var context = new AssemblyLoadContext("SyleZaSubmission", isCollectible: true);
        try
        {
            var harness = context.LoadFromStream(image)
                .GetType(LessonStrategyBase.HarnessClassName)!
                .GetMethod(LessonStrategyBase.HarnessMethodName)!;
            string[] lines = [];
            var error = string.Empty;
            var thread = new Thread(() =>
            {
                try
                {
                    lines = (string[])harness.Invoke(null, null)!;
                }
                catch (Exception e)
                {
                    var cause = e.InnerException ?? e;
                    error = $"the tests could not run: {cause.GetType().Name}: {cause.Message}";
                }
            }) { IsBackground = true };

            var output = new BoundedWriter(ProcessRunner.OutputLimit);
            var console = Console.Out;
            Console.SetOut(output);
            thread.Start();
            var finished = thread.Join(TimeLimit);
            // The abandoned thread of a run past the limit goes on writing: to nowhere.
            Console.SetOut(finished ? console : TextWriter.Null);
            return finished
                ? (lines, output.ToString(), error)
                : ([], output.ToString(), $"time limit of {TimeLimit.TotalSeconds:0} s exceeded; is there a loop that never ends?");
        }
        finally
        {
            context.Unload();
        }
    }
}
