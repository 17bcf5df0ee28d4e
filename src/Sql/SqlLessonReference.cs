namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql;

/// <summary>An earlier lesson a plan points back to, and on what topic.</summary>
public sealed record SqlLessonReference(int LessonNumber, string Topic);
