namespace SyleZa.Business.Domain.Lessons;

/// <summary>
/// A localized string. English is the canonical fallback; when Spanish is supplied it is used
/// for the Spanish curriculum surface. Lessons that have not been translated yet simply leave
/// Es equal to En.
/// </summary>
/// <param name="En">The English text (canonical, always present).</param>
/// <param name="Es">The Spanish text. Defaults to the English text when not translated.</param>
public readonly record struct L(string En, string Es)
{
    /// <summary>
    /// Picks the string for the given locale; any locale other than Spanish yields English.
    /// </summary>
    public string For(CurriculumLocale locale) =>
        locale == CurriculumLocale.Es ? Es : En;

    /// <summary>
    /// Allows plain string literals to convert to English-only values for non-translated lessons.
    /// </summary>
    public static implicit operator L(string english) => new(english, english);

    /// <summary>
    /// Formatting or interpolating an L without calling For always yields the English text,
    /// whatever locale is active, so Spanish text only appears through For(CurriculumLocale.Es). A
    /// default(L), such as an unset field or array slot, has null En and Es, so this returns null
    /// rather than an empty string; the implicit conversion from a null string behaves the same
    /// way.
    /// </summary>
    public override string ToString() => En;
}

/// <summary>
/// Localized counterpart of TutorialPanel. Heading is optional.
/// </summary>
public sealed record LocalizedTutorialPanel(
    L? Heading,
    L Body,
    string? Code = null,
    string? CodeLanguage = null,
    string? RunnableTemplate = null)
{
    /// <summary>
    /// Resolves to a concrete TutorialPanel for the active locale.
    /// </summary>
    public TutorialPanel For(CurriculumLocale locale) =>
        new(Heading?.For(locale), Body.For(locale), Code, CodeLanguage, RunnableTemplate);
}

/// <summary>
/// Localized title + description pair.
/// </summary>
public sealed record LocalizedLessonText(L Title, L Description);

/// <summary>
/// Localized counterpart of BuiltAttempt. Code, seed, and capture metadata are shared across
/// locales; only the prose is localized.
/// </summary>
public sealed record LocalizedBuiltAttempt(
    IReadOnlyList<L> Instructions,
    IReadOnlyList<L> Hints,
    string CodeTemplate,
    string TestCode,
    IReadOnlyDictionary<string, object?> Seed,
    IReadOnlyList<LocalizedTutorialPanel>? TutorialContent = null,
    IReadOnlyList<string>? CapturedLocals = null);
