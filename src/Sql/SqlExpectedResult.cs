using System.Text.Json.Serialization;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Sql;

/// <summary>
/// What the learner's last result set must give. The "kind" property names the shape in the
/// profile JSON, so the plan's expected result is written and read back whole.
/// </summary>
[JsonPolymorphic(TypeDiscriminatorPropertyName = "kind")]
[JsonDerivedType(typeof(ExactResultSet), "exact")]
[JsonDerivedType(typeof(UnorderedResultSet), "unordered")]
[JsonDerivedType(typeof(ContainsRows), "contains")]
[JsonDerivedType(typeof(ScalarValue), "scalar")]
[JsonDerivedType(typeof(RowCount), "rowCount")]
public abstract record SqlExpectedResult;

/// <summary>These columns and exactly these rows, in this order.</summary>
public sealed record ExactResultSet(IReadOnlyList<string> Columns, IReadOnlyList<IReadOnlyList<object?>> Rows) : SqlExpectedResult;

/// <summary>These columns and exactly these rows, in any order.</summary>
public sealed record UnorderedResultSet(IReadOnlyList<string> Columns, IReadOnlyList<IReadOnlyList<object?>> Rows) : SqlExpectedResult;

/// <summary>These columns, and every one of these rows among the result's rows.</summary>
public sealed record ContainsRows(IReadOnlyList<string> Columns, IReadOnlyList<IReadOnlyList<object?>> Rows) : SqlExpectedResult;

/// <summary>One row of one column holding this value.</summary>
public sealed record ScalarValue(object? Value) : SqlExpectedResult;

/// <summary>This many rows.</summary>
public sealed record RowCount(int Count) : SqlExpectedResult;
