using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql.Chapter04_Expressions
{
    /// <summary>
    /// Shared helpers for Chapter 04 lessons.
    /// </summary>
    internal static class Chapter04Helpers
    {
        /// <summary>
        /// Converts two-column tuples to the object[][] row form.
        /// </summary>
        internal static object[][] TwoCol<TA, TB>(params (TA A, TB B)[] pairs) =>
            pairs.Select(p => new object[] { p.A!, p.B! }).ToArray();
    }
}
