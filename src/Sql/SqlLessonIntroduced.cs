/*
 * Builds and merges per-category sets of SQL element names for a lesson. The Of factory passes
 * every category through Normalize, so names arrive trimmed, lowercased and without repeats. Union
 * joins each category with the same category of another instance and drops repeats, keeping
 * first-seen order. Empty is built through Of with no arguments, so it holds eight empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql;

/// <summary>
/// The set of SQL elements a lesson introduces (or bundles). Every element is stored as a
/// trimmed, lowercase keyword/construct name with no duplicates and no empty entries.
/// </summary>
public sealed record SqlLessonIntroduced(
    IReadOnlyList<string> Statements,
    IReadOnlyList<string> Clauses,
    IReadOnlyList<string> Joins,
    IReadOnlyList<string> Operators,
    IReadOnlyList<string> Aggregates,
    IReadOnlyList<string> Functions,
    IReadOnlyList<string> Constructs,
    IReadOnlyList<string> WindowFunctions)
{
    /// <summary>
    /// Each omitted or null argument becomes an empty list. Example: statements [" SELECT",
    /// "select", ""] yields ["select"].
    /// </summary>
    public static SqlLessonIntroduced Of(
        IEnumerable<string>? statements = null,
        IEnumerable<string>? clauses = null,
        IEnumerable<string>? joins = null,
        IEnumerable<string>? operators = null,
        IEnumerable<string>? aggregates = null,
        IEnumerable<string>? functions = null,
        IEnumerable<string>? constructs = null,
        IEnumerable<string>? windowFunctions = null)
        => new(
            Normalize(statements),
            Normalize(clauses),
            Normalize(joins),
            Normalize(operators),
            Normalize(aggregates),
            Normalize(functions),
            Normalize(constructs),
            Normalize(windowFunctions));

    /// <summary>Combine two sets of introduced elements — no element listed twice.</summary>
    public SqlLessonIntroduced Union(SqlLessonIntroduced other)
        => new(
            Statements.Concat(other.Statements).Distinct().ToArray(),
            Clauses.Concat(other.Clauses).Distinct().ToArray(),
            Joins.Concat(other.Joins).Distinct().ToArray(),
            Operators.Concat(other.Operators).Distinct().ToArray(),
            Aggregates.Concat(other.Aggregates).Distinct().ToArray(),
            Functions.Concat(other.Functions).Distinct().ToArray(),
            Constructs.Concat(other.Constructs).Distinct().ToArray(),
            WindowFunctions.Concat(other.WindowFunctions).Distinct().ToArray());

    /// <summary>
    /// Trimming and lowercasing run before Distinct so that "Select " and "SELECT" collapse into
    /// one entry. The length filter then drops entries that were empty or only whitespace.
    /// ToLowerInvariant makes the result the same whatever the current culture is.
    /// </summary>
    private static IReadOnlyList<string> Normalize(IEnumerable<string>? source)
        => (source ?? Array.Empty<string>())
            .Select(s => s.Trim().ToLowerInvariant())
            .Where(s => s.Length > 0)
            .Distinct()
            .ToArray();

    /// <summary>Nothing introduced.</summary>
    public static readonly SqlLessonIntroduced Empty = Of();
}
