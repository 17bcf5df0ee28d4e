/*
 * Grades x86-64 lessons end to end. Starters are read from the plan JSON that a lesson's TestCode
 * holds and are patched at their marker or comment. They are then sent through Cli.Grade with a
 * --dialect option, and exit codes 0, 1 and 2 separate pass, fail or error, and refusal.
 */
using System.Text.Json;
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum.X86;

namespace SyleZa.Tests;

public class X86Tests
{
    private static string Starter(int id, string dialect)
    {
        // Reads the plan back with the same serializer options it was written with, and seed 1
        // fixes which attempt is read.
        var plan = JsonSerializer.Deserialize<X86LessonPlan>(LessonCatalog.Find(id)!.Build(1).TestCode, X86LessonStrategyBase.X86JsonOptions)!;
        return X86LessonStrategyBase.StarterFor(plan, dialect)!;
    }

    [Theory]
    [InlineData("gnu", "#")]
    [InlineData("fasm", ";")]
    [InlineData("nasm", ";")]
    public void RegisterLessonPassesACorrectProgramAndFailsItsStarter(string dialect, string comment)
    {
        // rcx is read before the exit syscall overwrites it.
        var starter = Starter(50101, dialect);
        // Only the text from the comment sign on is replaced. The first new line therefore keeps
        // the marker's four-space indent, and the second line adds its own.
        var solved = starter.Replace($"{comment} >>> your code goes here <<<", "mov rbx, 17\n    mov rcx, rbx");

        var (exit, output) = Cli.Grade(50101, solved, "--dialect", dialect);
        Assert.Equal(0, exit);
        // Register values print in hex and decimal, for example 17 is 0x11.
        Assert.Contains("PASS: rcx = 0x11 (17)", output);

        (exit, output) = Cli.Grade(50101, starter, "--dialect", dialect);
        Assert.Equal(1, exit);
        // The unedited starter leaves rbx at zero.
        Assert.Contains("FAIL: rbx: expected 0x11 (17), got 0x0 (0)", output);

        // 50602's starter clobbers the callee-saved rbx; the push/pop bracket hands it back.
        var clobbering = Starter(50602, dialect);
        (exit, output) = Cli.Grade(50602, clobbering, "--dialect", dialect);
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: rbx: expected 0x64 (100), got 0x0 (0)", output);
        (exit, output) = Cli.Grade(50602, clobbering.Replace("xor rbx, rbx", "push rbx\n    xor rbx, rbx\n    pop rbx"), "--dialect", dialect);
        Assert.Equal(0, exit);
    }

    [Fact]
    public void StdoutLessonChecksOutputAndExitCode()
    {
        // The program relies on msg and len being declared by the starter's data section.
        var program = Starter(50701, "gnu").Replace("# >>> your code goes here <<<",
            "mov rax, 1\n    mov rdi, 1\n    lea rsi, [msg]\n    mov rdx, len\n    syscall\n    mov rax, 60\n    xor rdi, rdi\n    syscall");
        var (exit, output) = Cli.Grade(50701, program);
        Assert.Equal(0, exit);
        Assert.Contains("PASS: stdout is \"hello, world\\n\"", output);
        Assert.Contains("PASS: exit code is 0", output);
    }

    [Fact]
    public void ExitCodeLessonReadsTheStatus()
    {
        // A hand-written NASM program exits with 6 where 7 is expected.
        var (exit, output) = Cli.Grade(50700, "global _start\nsection .text\n_start:\n    mov rax, 60\n    mov rdi, 6\n    syscall\n", "--dialect", "nasm");
        Assert.Equal(1, exit);
        Assert.Contains("FAIL: exit code: expected 7, got 6", output);
    }

    [Fact]
    public void StdinLessonEchoesTheInput()
    {
        // This starter carries its own comment instead of the marker, so that comment is the text
        // that gets replaced.
        var program = Starter(50702, "nasm").Replace("; Build read -> write -> exit syscall flow here.",
            "xor rax, rax\n    xor rdi, rdi\n    mov rsi, buf\n    mov rdx, 8\n    syscall\n" +
            "    mov rdx, rax\n    mov rax, 1\n    mov rdi, 1\n    syscall\n    mov rax, 60\n    xor rdi, rdi\n    syscall");
        var input = Path.GetTempFileName();
        // Exactly eight bytes, the length the read asks for. The write then reuses the byte count
        // the read returned in rax.
        File.WriteAllText(input, "abcdefgh");
        try
        {
            var (exit, output) = Cli.Grade(50702, program, "--dialect", "nasm", "--stdin", input);
            Assert.Equal(0, exit);
            Assert.Contains("PASS: stdout is \"abcdefgh\"", output);
        }
        finally
        {
            File.Delete(input);
        }
    }

    [Fact]
    public void AssemblerErrorIsReported()
    {
        // The operand after the comma is missing, so the assembler rejects the program.
        var (exit, output) = Cli.Grade(50100, "global _start\nsection .text\n_start:\n    mov rbx,\n", "--dialect", "nasm");
        Assert.Equal(1, exit);
        Assert.Contains("ERROR: the assembler (nasm) rejected the program:", output);
    }

    [Fact]
    public void DialectOutsideTheAllowedListIsRefused()
    {
        // Refused with exit 2, since this lesson's allowed dialect list holds only nasm.
        var (exit, output) = Cli.Grade(50903, "", "--dialect", "gnu");
        Assert.Equal(2, exit);
        Assert.Equal("lesson 50903 allows the dialects nasm, not 'gnu'", output.Trim());
    }
}
