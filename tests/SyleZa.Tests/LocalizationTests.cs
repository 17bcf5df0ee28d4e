namespace SyleZa.Tests;

public class LocalizationTests
{
    private static string WriteTranslation(string json)
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, json);
        return file;
    }

    [Fact]
    public void CSharpLessonShowsSpanishTextAndSeededStarterAndFallsBackToEnglishHints()
    {
        var file = WriteTranslation("""
            {
              "title": "Sentencia if",
              "instructions": ["Desde aquí escribes métodos dentro de la clase."],
              "codeTemplate": "// umbral: {{threshold}}\npublic string Classify(int n) => \"\";"
            }
            """);
        var (exit, output) = Cli.Run("show", "300", "--seed", "3", "--locale", "es-MX", "--translation", file);
        File.Delete(file);

        Assert.Equal(0, exit);
        Assert.Contains("# 300 Sentencia if", output);
        Assert.Contains("1. Desde aquí escribes métodos dentro de la clase.", output);
        Assert.Contains("// umbral: 33", output);
        // The translation has no hints, so the English ones stay.
        Assert.Contains("Shape: `if (<condition>)", output);
    }

    [Fact]
    public void UnknownLocaleIsRefused()
    {
        var (exit, output) = Cli.Run("show", "300", "--locale", "xx");
        Assert.Equal(2, exit);
        Assert.Equal("unknown locale 'xx'", output.Trim());
    }
}
