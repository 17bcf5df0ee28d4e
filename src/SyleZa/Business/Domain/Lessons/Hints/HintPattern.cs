/*
 * Holds one hint rule (its match kind, pattern, texts and blocking flag) and picks Spanish texts
 * for the Es locale when they are present.
 */
namespace SyleZa.Business.Domain.Lessons.Hints;

public sealed record HintPattern(
    string Id,
    HintMatchKind MatchKind,
    string Pattern,
    string Title,
    string Explanation,
    string Example,
    bool IsBlocking,
    string? TitleEs = null,
    string? ExplanationEs = null)
{
    /// <summary>
    /// A null TitleEs falls back to Title, so Es users still see text; ExplanationFor below works
    /// the same way.
    /// </summary>
    public string TitleFor(CurriculumLocale locale) =>
        locale == CurriculumLocale.Es && TitleEs is not null ? TitleEs : Title;

    public string ExplanationFor(CurriculumLocale locale) =>
        locale == CurriculumLocale.Es && ExplanationEs is not null ? ExplanationEs : Explanation;
}
