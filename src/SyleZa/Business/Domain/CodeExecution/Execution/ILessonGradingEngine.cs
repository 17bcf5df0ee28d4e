using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Business.Domain.CodeExecution.Execution;

/// <summary>Grades a learner's submission against one built attempt of a lesson.</summary>
public interface ILessonGradingEngine
{
    /// <summary>
    /// Runs the submission under the attempt's test code or plan. Throws
    /// <see cref="SubmissionRefusedException"/> when an option does not fit the lesson.
    /// </summary>
    RoslynExecutionResult Grade(LessonStrategyBase lesson, BuiltAttempt attempt, string submission, GradeOptions options);
}

/// <summary>
/// The grade command's options: SQL theme, C/C++ standard, x86 dialect and the x86 program's
/// standard input. Null means the lesson's default.
/// </summary>
public sealed record GradeOptions(string? Theme = null, string? Standard = null, string? Dialect = null, string? Stdin = null);

/// <summary>An option that the lesson does not allow; the program says so in one line.</summary>
public sealed class SubmissionRefusedException(string message) : Exception(message);
