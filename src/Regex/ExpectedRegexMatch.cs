using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Regex;

/// <summary>
/// What the player's pattern is expected to produce against the lesson's
/// test text: the matched text, where it sits in the text, and (for
/// capture-group lessons) the ordered capture-group values.
/// </summary>
public sealed record ExpectedRegexMatch(string Value, int Index, IReadOnlyList<string>? Groups = null);
