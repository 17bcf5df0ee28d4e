using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// Shared base for C++ lessons (<c>LessonGradingRuntime.ClangCpp</c>). Each lesson passes its
/// standard to <see cref="PlanFor"/>.
/// </summary>
public abstract class CppLessonStrategyBase : ClangLessonStrategyBase
{
    /// <summary>Default action skeleton for a minimal C++ program.</summary>
    protected const string MinimalCppScaffold =
        "#include <iostream>\n\nint main() {\n    // your code here\n    return 0;\n}\n";

    /// <summary>
    /// Has the same shape as the C PlanFor; the two are kept apart only so each runtime's base
    /// class offers its own helper.
    /// </summary>
    protected static ClangLessonPlan PlanFor(
        string std,
        ClangLessonAssertion assertion,
        string starter,
        ClangLessonIntroduced introduced,
        IReadOnlyList<string>? allowedStandards = null,
        params IReadOnlyList<ClangLessonReference>? references) =>
        new(
            Assertion: assertion,
            Starter: starter,
            Standard: std,
            AllowedStandards: allowedStandards,
            Introduced: introduced,
            References: references);
}
