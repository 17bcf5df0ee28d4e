using System.Reflection;

namespace SyleZa.Business.Domain.Lessons;

/// <summary>
/// Every lesson of the assembly: each non-abstract <see cref="LessonStrategyBase"/>, found once by
/// reflection and ordered by id.
/// </summary>
public static class LessonCatalog
{
    private static readonly Lazy<IReadOnlyList<LessonStrategyBase>> Lessons = new(() =>
        typeof(LessonStrategyBase).Assembly.GetTypes()
            .Where(t => !t.IsAbstract && typeof(LessonStrategyBase).IsAssignableFrom(t))
            .Select(t => (LessonStrategyBase)Activator.CreateInstance(t)!)
            .OrderBy(l => l.Metadata.Id)
            .ToList());

    public static IReadOnlyList<LessonStrategyBase> All => Lessons.Value;

    /// <summary>The lesson with this id, or null.</summary>
    public static LessonStrategyBase? Find(int id) => All.FirstOrDefault(l => l.Metadata.Id == id);
}
