/*
 * Two lesson kinds; Challenge is 0 and therefore the default value.
 */
namespace SyleZa.Business.Domain.Lessons;

public enum LessonKind
{
    Challenge,
    Tutorial,
}
