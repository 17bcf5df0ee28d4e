namespace SyleZa.Business.Domain.Lessons.Translations;

/// <summary>
/// A lesson's Spanish text. Every part is optional: a missing part leaves the English text in place.
/// CodeTemplate may hold {{key}} seed tokens, filled from the attempt's seed.
/// </summary>
public sealed record LessonTranslation(
    string? Title = null,
    string? Description = null,
    IReadOnlyList<string>? Instructions = null,
    IReadOnlyList<string>? Hints = null,
    IReadOnlyList<TutorialPanel>? TutorialContent = null,
    string? CodeTemplate = null);
