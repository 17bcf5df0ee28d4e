/*
 * Immutable value holding a tutorial panel's heading, body and optional code.
 */
namespace SyleZa.Business.Domain.Lessons;

/// <summary>
/// Optional parameters default to null when omitted.
/// </summary>
public sealed record TutorialPanel(
    string Heading,
    string Body,
    string? Code = null,
    string? CodeLanguage = null,
    string? RunnableTemplate = null);
