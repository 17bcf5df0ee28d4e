/*
 * Two lesson shapes; ClassMembers is 0 and therefore the default.
 */
namespace SyleZa.Business.Domain.Lessons;

public enum LessonShape
{
    ClassMembers,
    MethodBody,
}
