namespace SyleZa.Business.Domain.Lessons;

/// <summary>Named lesson ids that lessons use for their own id and their prerequisites.</summary>
public static class LessonId
{
    // JavaScript, Tier02_Operators and Tier03_ControlFlow
    public const int ArithmeticOperators = 30200;
    public const int StrictEquality = 30201;
    public const int IfElse = 30300;
    public const int ElseIfChain = 30301;
    public const int SwitchStatement = 30302;
    public const int ForLoop = 30303;
    public const int ForOfLoop = 30304;
    public const int ForInLoop = 30305;
    public const int WhileLoop = 30306;
    public const int DoWhileLoop = 30307;
    public const int BreakAndContinue = 30308;
}
