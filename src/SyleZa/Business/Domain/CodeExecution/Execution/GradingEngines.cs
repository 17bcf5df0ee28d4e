/*
 * For each grading runtime, this returns a new engine instance on every call. The two Clang
 * runtimes share one engine type, told apart by its cpp flag.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>The engine of each grading runtime.</summary>
public static class GradingEngines
{
    /// <summary>
    /// A value outside the listed cases, such as an unlisted integer cast to the enum, throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static ILessonGradingEngine For(LessonGradingRuntime runtime) => runtime switch
    {
        LessonGradingRuntime.RoslynCSharp => new RoslynCSharpEngine(),
        LessonGradingRuntime.CPython => new CPythonEngine(),
        LessonGradingRuntime.NodeJavaScript => new NodeJavaScriptEngine(),
        LessonGradingRuntime.RegexBrowser => new RegexBrowserEngine(),
        LessonGradingRuntime.BlinkX86 => new BlinkX86Engine(),
        LessonGradingRuntime.DuckDbSql => new DuckDbSqlEngine(),
        LessonGradingRuntime.ClangC => new ClangEngine(cpp: false),
        LessonGradingRuntime.ClangCpp => new ClangEngine(cpp: true),
        _ => throw new ArgumentOutOfRangeException(nameof(runtime), runtime, "no engine grades this runtime"),
    };
}
