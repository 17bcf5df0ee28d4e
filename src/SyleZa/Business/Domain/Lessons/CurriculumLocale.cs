using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons;

/// <summary>
/// Topic locales the curriculum sub-service serves up. A two-language
/// enum rather than a bool flag, so adding a locale adds one enum value
/// with no signature changes anywhere.
/// </summary>
public enum CurriculumLocale
{
    En,
    Es
}

/// <summary>
/// Folds inbound locale inputs into one typed
/// <see cref="CurriculumLocale"/>.
/// </summary>
public static class CurriculumLocaleResolver
{
    private static readonly HashSet<string> Supported =
        new(StringComparer.OrdinalIgnoreCase) { "en", "es" };

    /// <summary>
    /// Maps an inbound locale fragment to the supported enum, or null
    /// when the value is absent or not one this build knows. Callers
    /// don't pick error policy — <see cref="Resolve"/> treats invalid
    /// as "fall through", while a handler accepting an explicit flag
    /// can 400 on null if it wants the distinction.
    /// Accepts a language subtag with an optional region —
    /// "es-MX" and "es-ES" both resolve to <see cref="CurriculumLocale.Es"/>.
    /// </summary>
    public static CurriculumLocale? Normalize(string? raw) {
        // Whitespace-only input counts as absent, the same as null.
        if (string.IsNullOrWhiteSpace(raw)) return null;
        // Both '-' and '_' separate the region, so "es_MX" and "es-MX" both reduce to "es". A
        // leading separator leaves an empty code, which fails the lookup and returns null.
        string code = raw.Split('-', '_')[0].Trim().ToLowerInvariant();
        if (!Supported.Contains(code)) return null;
        // Only "en" and "es" pass the set check, so everything that is not "es" here is "en". A
        // new locale needs an entry both in Supported and in this mapping.
        return code == "es" ? CurriculumLocale.Es : CurriculumLocale.En;
    }

    /// <summary>
    /// Picks the locale for a profile's curriculum view. An explicit,
    /// valid query override wins; an absent or invalid one falls
    /// through to the profile's language; if THAT also fails to
    /// normalize, English is the fallback — the curriculum's source
    /// language, so an odd stored value degrades to source rather than
    /// to a foreign translation.
    /// </summary>
    public static CurriculumLocale Resolve(string? queryOverride, string? profileLanguage)
    {
        CurriculumLocale? fromQuery = Normalize(queryOverride);
        if (fromQuery is not null) return fromQuery.Value;
        return Normalize(profileLanguage) ?? CurriculumLocale.En;
    }

    /// <summary>
    /// The two-letter wire/storage name. Kept here so no locale code
    /// string literal leaks into the locale-consumer layer.
    /// </summary>
    public static string ToCode(this CurriculumLocale locale) =>
        locale == CurriculumLocale.Es ? "es" : "en";
}
