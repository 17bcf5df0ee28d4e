using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter03_Sorting;

internal static class Chapter03Helpers
{
    /// <summary>
    /// Wraps each value in its own one-element row, so (1, 2) becomes [[1], [2]].
    /// </summary>
    internal static object?[][] OneCol<T>(params T[] values) =>
        values.Select(v => new object?[] { v }).ToArray();
}
