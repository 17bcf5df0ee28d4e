namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex;

/// <summary>A stretch of the lesson's test text that a hint highlights: UTF-16 offset and length.</summary>
public sealed record HintHighlightSpan(int Start, int Length);
