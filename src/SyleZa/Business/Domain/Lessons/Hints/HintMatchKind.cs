/*
 * Three kinds of hint matching: plain substring, regular expression, or empty template.
 */
namespace SyleZa.Business.Domain.Lessons.Hints;

public enum HintMatchKind
{
    Substring,
    Regex,
    EmptyTemplate,
}
