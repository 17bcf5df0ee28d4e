using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex;

/// <summary>
/// A hint the learner can open: prose plus optional span highlights to
/// overlay on the test text and optional flags to surface on the pattern
/// layout.
/// </summary>
public sealed record RegexLessonHint(
    string Text,
    IReadOnlyList<HintHighlightSpan>? HighlightSpans = null,
    IReadOnlyList<string>? HighlightFlags = null);
