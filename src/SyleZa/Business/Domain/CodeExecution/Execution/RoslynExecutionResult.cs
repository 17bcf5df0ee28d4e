namespace SyleZa.Business.Domain.CodeExecution.Execution;

using SyleZa.Data.DTOs;

/// <summary>
/// Terminal result of a code execution. Pure data, no behavior.
/// </summary>
public sealed record RoslynExecutionResult(
    bool Success,
    IReadOnlyList<string> CompilationErrors,
    IReadOnlyList<TestResult> TestResults,
    string Output,
    string Error,
    long ExecutionTimeMs);
