using SyleZa;

namespace SyleZa.Tests;

/// <summary>Runs the program's own start in-process and keeps what it printed.</summary>
internal static class Cli
{
    public static (int Exit, string Output) Run(params string[] args)
    {
        var output = new StringWriter();
        var exit = Program.Run(args, output);
        return (exit, output.ToString());
    }

    /// <summary>Writes a submission to a temporary file and grades it.</summary>
    public static (int Exit, string Output) Grade(int id, string submission, params string[] options)
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, submission);
        try
        {
            return Run(["grade", id.ToString(), file, .. options]);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
