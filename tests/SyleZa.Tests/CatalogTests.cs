/*
 * Checks the lesson catalog and the CLI's list and show commands: unique ids, that every lesson
 * builds and shows for two seeds, list order and layout, and the refusals that exit with code 2.
 */
using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Tests;

public class CatalogTests
{
    [Fact]
    public void EveryLessonShowsForTwoSeedsAndIdsAreUnique()
    {
        var lessons = LessonCatalog.All;
        Assert.NotEmpty(lessons);
        // Find returns the first match, so a duplicate id would silently hide a lesson.
        Assert.Equal(lessons.Count, lessons.Select(l => l.Metadata.Id).Distinct().Count());
        foreach (var lesson in lessons)
        {
            foreach (var seed in new[] { 1, 2 })
            {
                var attempt = lesson.Build(seed);
                // A challenge must give instructions. A tutorial, whose instructions can be empty,
                // must give panels instead.
                Assert.True(attempt.Instructions.Count > 0 || attempt.TutorialContent is { Count: > 0 },
                    $"lesson {lesson.Metadata.Id} has neither instructions nor tutorial panels");
                var (exit, output) = Cli.Run("show", lesson.Metadata.Id.ToString(), "--seed", seed.ToString());
                Assert.True(exit == 0, $"show {lesson.Metadata.Id} --seed {seed}: {output}");
            }
        }
    }

    [Fact]
    public void ListPrintsEveryLessonOnceOrderedById()
    {
        var (exit, output) = Cli.Run("list");
        Assert.Equal(0, exit);
        // Takes the first space-separated token of each line as the id, so any line that does not
        // start with a number makes int.Parse throw.
        var ids = output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => int.Parse(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)[0])).ToList();
        Assert.Equal(LessonCatalog.All.Count, ids.Count);
        // Matches the OrderBy on id in LessonCatalog.
        Assert.Equal(ids.Order(), ids);
        Assert.Contains("   300  RoslynCSharp    Challenge  If Statement", output);
        foreach (var runtime in Enum.GetNames<LessonGradingRuntime>())
        {
            // Each grading runtime must appear in at least one listed row.
            Assert.Contains($"  {runtime} ", output);
        }
    }

    [Fact]
    public void ShowPrintsInstructionsAndTestCode()
    {
        var (exit, output) = Cli.Run("show", "300", "--seed", "3");
        Assert.Equal(0, exit);
        Assert.Contains("# 300 If Statement", output);
        Assert.Contains("public string Classify(int n)", output);
        Assert.Contains("typeof(Solution).GetMethod(\"Classify\")", output);

        foreach (var id in new[] { "40305", "40306" })
        {
            // These are shown without --seed, so they also cover the default seed path.
            Assert.Contains("\"char-class\",\"quantifier\"]", Cli.Run("show", id).Output);
        }
        Assert.Contains("`neg`, and `cmp`/`test` all update RFLAGS", Cli.Run("show", "50205").Output);
    }

    [Theory]
    [InlineData("no lesson has id 999999", "show", "999999")]
    [InlineData("no such file: missing.cs", "grade", "300", "missing.cs")]
    [InlineData("lesson 1 is a tutorial: it has nothing to grade", "grade", "1", "README.md")]
    public void UnknownIdMissingFileAndTutorialAreRefused(string message, params string[] args)
    {
        var (exit, output) = Cli.Run(args);
        // Refusals exit with 2 and print nothing but the message.
        Assert.Equal(2, exit);
        Assert.Equal(message, output.Trim());
    }
}
