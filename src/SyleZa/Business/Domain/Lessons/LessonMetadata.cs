namespace SyleZa.Business.Domain.Lessons;

/// <summary>
/// Describes one lesson: its identity, place in the curriculum, and how a submission is graded.
/// LessonNumber is the lesson's place in its track.
/// </summary>
public sealed record LessonMetadata(
    int Id,
    string Title,
    string Description,
    LessonCategory Category,
    int Difficulty,
    IReadOnlyList<int> Prerequisites,
    IReadOnlyList<string> Tags,
    int EstimatedMinutes,
    IReadOnlyList<string>? Antipatterns = null,
    LessonKind Kind = LessonKind.Challenge,
    LessonGradingRuntime Runtime = LessonGradingRuntime.RoslynCSharp,
    int LessonNumber = 0,
    LessonShape Shape = LessonShape.ClassMembers,
    LessonPreprocessor Preprocessor = LessonPreprocessor.None);
