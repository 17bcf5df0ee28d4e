using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex;

/// <summary>
/// The per-lesson payload: it describes WHAT must happen inside the test
/// text when the player's pattern is tried against TestText, which flags
/// are required or forbidden, which tokens the lesson introduces, the
/// expected replacement result and the lesson's hints.
/// </summary>
public sealed record RegexLessonPlan(
    string TestText,
    IReadOnlyList<ExpectedRegexMatch> ExpectedMatches,
    string? RequiredFlags = null,
    string? ForbiddenFlags = null,
    IReadOnlyList<string>? IntroducedTokens = null,
    string? ExpectedReplacement = null,
    IReadOnlyList<RegexLessonHint>? Hints = null);
