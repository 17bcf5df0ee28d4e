using System.Text.Json.Serialization;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// The plan of a clang lesson: the assertion it must satisfy, the starter code,
/// the compiler standard, the headers a learner may include, and when it is
/// introduced.
/// </summary>
public sealed record ClangLessonPlan(
    ClangLessonAssertion Assertion,      // what the lesson must produce to be taken
    string Starter,                      // what the learner is handed
    string Std,                          // the compiler standard, e.g. "c11"
    IReadOnlyList<string> AllowedStandards,  // all a learner's edit may include: the compiler's own headers
    ClangLessonIntroduced Introduced,    // which statement passes, and from when it may
    IReadOnlyList<ClangLessonReference> References = null,
        // Links onto the reference docs for this lesson.
    IReadOnlyList<string> Hints = null);     // hints a learner may reveal

/// <summary>
/// The "$type" value picks which assertion record is built when a plan is read, so these strings
/// are the stored format: renaming one stops saved plans with the old name from loading. Since this
/// record is abstract, JSON without a listed "$type" cannot be turned into an assertion.
/// </summary>
[JsonPolymorphic(TypeDiscriminatorPropertyName = "$type")]
[JsonDerivedType(typeof(StdoutEqualsClangAssertion),     "stdoutEquals")]
[JsonDerivedType(typeof(ExitCodeEqualsClangAssertion),   "exitCodeEquals")]
[JsonDerivedType(typeof(CompileSucceedsAssertion),       "compileSucceeds")]
[JsonDerivedType(typeof(CompileErrorContainsAssertion),  "compileErrorContains")]
[JsonDerivedType(typeof(AllOfClangAssertion),            "allOf")]
public abstract record ClangLessonAssertion;

/// <summary>
/// The programme's standard output must equal <see cref="Expected"/>.
/// </summary>
public sealed record StdoutEqualsClangAssertion(string Expected) : ClangLessonAssertion;

/// <summary>
/// The programme's exit code must equal <see cref="ExpectedCode"/>.
/// </summary>
public sealed record ExitCodeEqualsClangAssertion(int ExpectedCode) : ClangLessonAssertion;
