namespace SyleZa.Business.Domain.Lessons;

/// <summary>
/// One randomised attempt of a lesson: the learner-facing prose, the starter code, and the test
/// code (or serialised grading plan) that grades it. CapturedLocals names the learner's locals
/// that a method-body test reads back.
/// </summary>
public sealed record BuiltAttempt(
    IReadOnlyList<string> Instructions,
    IReadOnlyList<string> Hints,
    string CodeTemplate,
    string TestCode,
    IReadOnlyDictionary<string, object?> Seed,
    IReadOnlyList<TutorialPanel>? TutorialContent = null,
    IReadOnlyList<string>? CapturedLocals = null)
{
    /// <summary>An attempt without seed values (some JavaScript lessons pass none).</summary>
    public BuiltAttempt(IReadOnlyList<string> Instructions, IReadOnlyList<string> Hints, string CodeTemplate, string TestCode)
        : this(Instructions, Hints, CodeTemplate, TestCode, new Dictionary<string, object?>())
    {
    }
}
