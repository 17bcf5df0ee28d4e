namespace SyleZa.Tests;

public class RegexTests
{
    [Fact]
    public void MatchLessonPassesTheLookaheadAndFailsWhenPxIsConsumed()
    {
        // The lookahead (?=px) leaves px out of each match, so all five checks pass.
        var (exit, output) = Cli.Grade(41001, "/\\d+(?=px)/g\n");
        Assert.Equal(0, exit);
        Assert.Contains("5 passed, 0 failed", output);

        (exit, output) = Cli.Grade(41001, "/\\d+px/g\n");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: match 1: \"12\" at 0, got \"12px\" at 0", output);
    }

    [Fact]
    public void ReplaceLessonChecksTheReplacementOnLineTwo()
    {
        // Line two is the replacement, and $2, $1 swaps the two captured words.
        var (exit, output) = Cli.Grade(40902, "/(\\w+) (\\w+)/\n$2, $1\n");
        Assert.Equal(0, exit);
        Assert.Contains("PASS: replacing with \"$2, $1\" gives \"Lovelace, Ada\"", output);

        (exit, output) = Cli.Grade(40902, "/(\\w+) (\\w+)/\n$1, $2\n");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: replacing with \"$1, $2\" gives \"Ada, Lovelace\", expected \"Lovelace, Ada\"", output);
    }

    [Fact]
    public void CaptureGroupsAreComparedWhereThePlanListsThem()
    {
        var (exit, _) = Cli.Grade(40702, "/gr(a|e)y/g\n");
        Assert.Equal(0, exit);

        // The group captures "gr" where the lesson expects the vowel "a", so the match text agrees
        // but the groups do not.
        var (wrongExit, output) = Cli.Grade(40702, "/(gr)[ae]y/g\n");
        Assert.Equal(1, wrongExit);
        Assert.Contains("FAIL: match 1: \"gray\" at 0 with groups [\"a\"], got \"gray\" at 0 with groups [\"gr\"]", output);
    }

    [Fact]
    public void ALineThatIsNotARegexLiteralIsReported()
    {
        // A first line without surrounding slashes is refused with an ERROR line that quotes it.
        var (exit, output) = Cli.Grade(40101, "cat\n");
        Assert.Equal(1, exit);
        Assert.Contains("ERROR: line 1 is not a regex literal /pattern/flags: \"cat\"", output);
    }
}
