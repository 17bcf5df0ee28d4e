/*
 * Eight grading runtimes; underlying values run 0 to 7 in declaration order.
 */
namespace SyleZa.Business.Domain.Lessons;

public enum LessonGradingRuntime
{
    RoslynCSharp,
    CPython,
    NodeJavaScript,
    RegexBrowser,
    BlinkX86,
    DuckDbSql,
    ClangC,
    ClangCpp,
}
