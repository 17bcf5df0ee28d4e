namespace SyleZa.Business.Domain.Lessons.Curriculum.X86;

/// <summary>An earlier lesson a challenge points back to, with the words of the link.</summary>
public sealed record X86LessonReference(int LessonId, string Title);
