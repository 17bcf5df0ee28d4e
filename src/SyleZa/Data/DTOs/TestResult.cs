namespace SyleZa.Data.DTOs;

/// <summary>
/// One graded line of a run. Message is the line as shown to the learner, with its
/// PASS:, FAIL: or ERROR: prefix.
/// </summary>
public sealed record TestResult(bool Passed, string Message)
{
    public static TestResult Pass(string message) => new(true, "PASS: " + message);

    public static TestResult Fail(string message) => new(false, "FAIL: " + message);

    public static TestResult Error(string message) => new(false, "ERROR: " + message);

    /// <summary>Reads a harness line; only a PASS: line passes.</summary>
    public static TestResult FromLine(string line) => new(line.StartsWith("PASS:", StringComparison.Ordinal), line);
}
