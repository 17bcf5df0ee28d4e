/*
 * Runs the show verb with a locale and a translation JSON written to a temporary file. Each test
 * checks that the translated title, instructions and starter replace the English text, while parts
 * the file leaves out stay in English. The file is deleted right after Run returns, before any
 * assertion.
 */
namespace SyleZa.Tests;

public class LocalizationTests
{
    /// <summary>
    /// Returns the temporary path; the caller deletes it once the command has read it.
    /// </summary>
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
        // Seed 3 fills the {{threshold}} placeholder in the Spanish starter, and the assertion
        // below expects it to become 33.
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
    public void CLessonCarriesTheSpanishStarterInItsPlanAndKeepsItsAssertion()
    {
        var file = WriteTranslation("""
            {
              "title": "Hola, mundo",
              "instructions": ["Primero el concepto: `printf` envía texto a la salida."],
              "codeTemplate": "#include <stdio.h>\n\nint main(void) {\n    // llama a printf una vez\n    return 0;\n}\n"
            }
            """);
        // No seed is given here. The starter's escaped \n sequences must come out as real lines,
        // with the Spanish comment indented above return 0.
        var (exit, output) = Cli.Run("show", "80100", "--locale", "es", "--translation", file);
        File.Delete(file);

        Assert.Equal(0, exit);
        Assert.Contains("# 80100 Hola, mundo", output);
        Assert.Contains("1. Primero el concepto", output);
        Assert.Contains("    // llama a printf una vez", output);
        Assert.Contains("llama a printf una vez\n    return 0;", output);
        // The plan's stdoutEquals assertion keeps the English greeting even though the title and
        // starter are translated.
        Assert.Contains("{\"$type\":\"stdoutEquals\",\"expected\":\"Hello, world!\\n\"}", output);
    }

    [Fact]
    public void UnknownLocaleIsRefused()
    {
        // An unknown locale exits with 2, and the trimmed output is only the refusal message.
        var (exit, output) = Cli.Run("show", "300", "--locale", "xx");
        Assert.Equal(2, exit);
        Assert.Equal("unknown locale 'xx'", output.Trim());
    }
}
