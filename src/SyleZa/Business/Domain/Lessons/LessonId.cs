namespace SyleZa.Business.Domain.Lessons;

/// <summary>Ids of lessons that lessons name by constant instead of by number: their own id, a prerequisite or a reference.</summary>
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

    // C and C++ (the C names are the C lessons the C++ lessons compare themselves with).
    public const int CppFunctions = 70401;
    public const int CppVectorAsAnythingDeclarative = 70504;
    public const int CppStdArrayUse = 70505;
    public const int CppReferences = 70600;
    public const int CppPassByReference = 70601;
    public const int CppConst = 70602;
    public const int CppConstVectorRef = 70603;
    public const int CppStructBasics = 70700;
    public const int CppMemberFunction = 70701;
    public const int CppConstructor = 70702;
    public const int CppClassPrivatePublic = 70703;
    public const int CppDestructor = 70704;
    public const int CppCounterClass = 70705;
    public const int CReadNestedArrayField = 80601;
    public const int CReadArrayAddress = 80602;
    public const int CMakeStructFromScratch = 80700;
    public const int CReadStructField = 80700;
    public const int CMakeSchedulerEvent = 80703;
}
