/*
 * Preprocessor choice; None is 0, the default, and TypeScript is 1.
 */
namespace SyleZa.Business.Domain.Lessons;

public enum LessonPreprocessor
{
    None,
    TypeScript,
}
