namespace SyleZa.Business.Domain.Lessons.Curriculum.X86;

/// <summary>
/// The x86 tokens a lesson introduces: instructions, directives and keywords of any dialect,
/// registers, and syscalls.
/// </summary>
public sealed record X86LessonIntroduced(
    IReadOnlyList<string> Instructions,
    IReadOnlyList<string> Directives,
    IReadOnlyList<string> Registers,
    IReadOnlyList<string> Syscalls)
{
    /// <summary>
    /// Omitted groups become empty lists. <paramref name="sections"/> takes the directives and
    /// keywords (section names, data directives, size keywords...).
    /// </summary>
    public static X86LessonIntroduced Of(
        IEnumerable<string>? instructions = null,
        IEnumerable<string>? sections = null,
        IEnumerable<string>? registers = null,
        IEnumerable<string>? syscalls = null)
        => new(
            (instructions ?? []).ToArray(),
            (sections ?? []).ToArray(),
            (registers ?? []).ToArray(),
            (syscalls ?? []).ToArray());

    /// <summary>Nothing introduced.</summary>
    public static readonly X86LessonIntroduced Empty = Of();
}
