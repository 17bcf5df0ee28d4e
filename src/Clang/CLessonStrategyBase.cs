using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// Shared base for plain C lessons (<c>LessonGradingRuntime.ClangC</c>). Co-located with the C++
/// strategies.
/// </summary>
public abstract class CLessonStrategyBase : ClangLessonStrategyBase
{
    /// <summary>Default action skeleton for a minimal C program — concrete lessons override when their plan needs more.</summary>
    protected const string MinimalCScaffold =
        "#include <stdio.h>\n\nint main(void) {\n    // your code here\n    return 0;\n}\n";

    /// <summary>
    /// Maps the named std argument onto the plan's Standard; Hints stay unset here and the base
    /// class fills them in later.
    /// </summary>
    protected static ClangLessonPlan PlanFor(
        string std,
        ClangLessonAssertion assertion,
        string starter,
        ClangLessonIntroduced introduced,
        IReadOnlyList<string>? allowedStandards = null,
        IReadOnlyList<ClangLessonReference>? references = null) =>
        new(
            Assertion: assertion,
            Starter: starter,
            Standard: std,
            AllowedStandards: allowedStandards,
            Introduced: introduced,
            References: references);
}
