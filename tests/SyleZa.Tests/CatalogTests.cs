using SyleZa.Business.Domain.Lessons;

namespace SyleZa.Tests;

public class CatalogTests
{
    [Fact]
    public void EveryLessonBuildsForTwoSeedsAndIdsAreUnique()
    {
        var lessons = LessonCatalog.All;
        Assert.NotEmpty(lessons);
        Assert.Equal(lessons.Count, lessons.Select(l => l.Metadata.Id).Distinct().Count());
        foreach (var lesson in lessons)
        {
            foreach (var seed in new[] { 1, 2 })
            {
                var attempt = lesson.Build(seed);
                Assert.True(attempt.Instructions.Count > 0 || attempt.TutorialContent is { Count: > 0 },
                    $"lesson {lesson.Metadata.Id} has neither instructions nor tutorial panels");
            }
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
    }

    [Fact]
    public void UnknownIdIsRefused()
    {
        var (exit, output) = Cli.Run("show", "999999");
        Assert.Equal(2, exit);
        Assert.Equal("no lesson has id 999999", output.Trim());
    }
}
