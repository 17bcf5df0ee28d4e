using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>The engine of each grading runtime; null where none exists yet.</summary>
public static class GradingEngines
{
    public static ILessonGradingEngine? For(LessonGradingRuntime runtime) => runtime switch
    {
        LessonGradingRuntime.RoslynCSharp => new RoslynCSharpEngine(),
        _ => null,
    };
}
