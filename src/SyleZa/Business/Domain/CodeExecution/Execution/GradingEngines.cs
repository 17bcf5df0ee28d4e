using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>The engine of each grading runtime; null where none exists yet.</summary>
public static class GradingEngines
{
    public static ILessonGradingEngine? For(LessonGradingRuntime runtime) => runtime switch
    {
        LessonGradingRuntime.CPython => new CPythonEngine(),
        LessonGradingRuntime.RegexBrowser => new RegexBrowserEngine(),
        LessonGradingRuntime.ClangC => new ClangEngine(cpp: false),
        LessonGradingRuntime.ClangCpp => new ClangEngine(cpp: true),
        LessonGradingRuntime.NodeJavaScript => new NodeJavaScriptEngine(),
        LessonGradingRuntime.BlinkX86 => new BlinkX86Engine(),
        LessonGradingRuntime.DuckDbSql => new DuckDbSqlEngine(),
        _ => null,
    };
}
