using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using SyleZa.Business.Domain.Lessons.Translations;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// Shared base for C/C++ lesson strategies. Strategies never build the runnable
/// <c>TestCode</c> directly — they emit a <see cref="ClangLessonPlan"/> and the base class owns
/// the serialisation. Centralising the bits keeps individual strategies focused on their lesson concept.
/// </summary>
public abstract class ClangLessonStrategyBase : LessonStrategyBase
{
    /// <summary>
    /// <see cref="System.Text.Json"/> options used for the serialised plan. The wire shape is
    /// camelCase and omits null properties.
    /// </summary>
    protected static readonly JsonSerializerOptions ClangJsonOptions = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        WriteIndented = false
    };

    /// <summary>
    /// Sealed that handles the common BuildAttempt path (serialise the plan → return as
    /// <c>BuiltAttempt</c>). Subclasses just return a <see cref="ClangLessonPlan"/> from
    /// <see cref="BuildClangPlan"/>; the wrapping is mechanical and identical across all C/C++ lessons.
    /// </summary>
    protected sealed override BuiltAttempt BuildAttempt(Random rng)
    {
        // Tutorials skip BuildClangPlan completely, so a tutorial strategy never has to override
        // it and never ships a plan.
        if (Metadata.Kind == LessonKind.Tutorial)
        {
            var panels = BuildTutorial(rng);
            // Tutorials don't grade, so they ship an empty TestCode.
            return new BuiltAttempt(
                Instructions: Array.Empty<string>(),
                Hints: Array.Empty<string>(),
                CodeTemplate: string.Empty,
                TestCode: string.Empty,
                Seed: new Dictionary<string, object>(),
                TutorialContent: panels);
        }

        var hints = BuildHints(rng);
        // An empty hint list is stored as null, so the serialiser's WhenWritingNull setting leaves
        // the hints key out of the JSON, while the attempt's Hints still gets the empty list.
        var plan = BuildClangPlan(rng) with { Hints = hints.Count == 0 ? null : hints };
        // The serialised plan becomes TestCode; LocalizeEmbeddedStarter reads it back with the
        // same options, so the naming policy must stay the same on both sides.
        var serialised = JsonSerializer.Serialize(plan, ClangJsonOptions);
        // SolutionCode is always empty for C and C++ lessons; the assertion tree in TestCode does
        // the grading.
        return new BuiltAttempt(
            Instructions: BuildInstructions(rng),
            Hints: hints,
            CodeTemplate: string.Empty,
            TestCode: serialised,
            Seed: new Dictionary<string, object>());
    }

    /// <summary>
    /// Build the assertion plan for a Challenge lesson. The base class serialises it and ships it
    /// through the attempt's TestCode.
    /// </summary>
    protected virtual ClangLessonPlan BuildClangPlan(Random rng)
    {
        // Fails at build time instead of shipping an ungraded challenge; every non-tutorial
        // subclass has to override this.
        throw new NotImplementedException(
            $"Challenge C/C++ lesson {GetType().Name} must override BuildClangPlan.");
    }

    /// <summary>Optional pre-amble for a Tutorial lesson. Defaults to "no concept panels".</summary>
    protected virtual IReadOnlyList<TutorialPanel>? BuildTutorial(Random rng)
    {
        return null;
    }

    /// <summary>
    /// Compose the learner-facing instructions. Empty by default; subclasses override to put the
    /// concept paragraph at the top.
    /// </summary>
    protected virtual IReadOnlyList<string> BuildInstructions(Random rng)
    {
        return Array.Empty<string>();
    }

    /// <summary>Optional hints. Empty by default; tutorial lessons leave this empty too.</summary>
    protected virtual IReadOnlyList<string> BuildHints(Random rng)
    {
        return Array.Empty<string>();
    }

    /// <summary>
    /// Tokens this lesson introduces. Challenge lessons surface their plan's
    /// <see cref="ClangLessonPlan.Introduced"/> tuple directly; tutorial lessons surface their
    /// authored <see cref="TutorialIntroduced"/>.
    /// </summary>
    public ClangLessonIntroduced GetIntroducedTokens()
    {
        // Tutorials report their authored tokens with no plan built, which matters because
        // tutorials may not override BuildClangPlan.
        if (Metadata.Kind == LessonKind.Tutorial)
        {
            return TutorialIntroduced;
        }

        // Challenge: build the plan with a Random seeded from the lesson number and surface its Introduced field.
        var rng = new Random(Metadata.LessonNumber + 1);
        // The plan is built a second time just to read Introduced, so BuildClangPlan should give
        // the same Introduced for any Random; LessonNumber + 1 keeps the seed fixed for each
        // lesson.
        return BuildClangPlan(rng).Introduced;
    }

    /// <summary>Tokens introduced by a tutorial lesson. Empty by default.</summary>
    protected virtual ClangLessonIntroduced TutorialIntroduced => ClangLessonIntroduced.Empty;

    // ── Helpers for assertion composition ─────────────────────────────────────

    /// <summary>Combine every child with logical AND — convenience for the (compile + run + output) tri.</summary>
    protected static AllOfClangAssertion All(params ClangLessonAssertion[] children) => new(children);

    /// <summary>Stdout must match the expected text.</summary>
    protected static StdoutEqualsClangAssertion StdoutEquals(string expected) => new(expected);

    /// <summary>Process exit code must equal <paramref name="code"/>.</summary>
    protected static ExitCodeEqualsClangAssertion ExitCode(int code) => new(code);

    /// <summary>Compiler is expected to succeed.</summary>
    protected static CompileSucceedsAssertion CompileSucceeds() => new();

    /// <summary>Compiler output is expected to contain the substring.</summary>
    protected static CompileErrorContainsAssertion CompileErrorContains(string fragment) => new(fragment);

    /// <summary>
    /// Replaces only the starter inside the serialised plan and keeps the assertion, standard and
    /// hints, so a translation cannot change how the lesson is graded.
    /// </summary>
    protected override string? LocalizeEmbeddedStarter(string testCode, LessonTranslation tr, IReadOnlyDictionary<string, object> seed)
    {
        // With no translated template, null is returned and the original TestCode stays as it is.
        if (string.IsNullOrEmpty(tr.CodeTemplate))
        {
            return null;
        }

        var plan = JsonSerializer.Deserialize<ClangLessonPlan>(testCode, ClangJsonOptions);
        if (plan is null)
        {
            return null;
        }

        // Seed tokens in the translated template get the attempt's seed values, just as the
        // default starter would.
        var localised = plan with { Starter = LessonStrategyBase.ApplySeedTokens(tr.CodeTemplate, seed) };
        return JsonSerializer.Serialize(localised, ClangJsonOptions);
    }
}
