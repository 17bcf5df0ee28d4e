namespace SyleZa.Business.Domain.Lessons.Curriculum.Clang;

/// <summary>
/// Constants for the C and C++ standards a Clang lesson can pin itself to. The value of each
/// constant is the string passed as the compiler's <c>standard</c> parameter.
/// </summary>
public static class ClangStandards
{
    // ---------- C ----------

    /// <summary>ISO/IEC 9899:1990 (a.k.a. <i>C90</i> / <i>C89</i>) — the original standardised C.</summary>
    public const string C89 = "c89";

    /// <summary>ISO/IEC 9899:1999 (C99) — adds <c>//</c> comments, designated initialisers, etc.</summary>
    public const string C99 = "c99";

    /// <summary>ISO/IEC 9899:2011 (C11) — adds atomics, threads, generic selections.</summary>
    public const string C11 = "c11";

    /// <summary>ISO/IEC 9899:2018 (C17) — bug-fix release of C11; no new features.</summary>
    public const string C17 = "c17";

    /// <summary>ISO/IEC 9899:2024 (C23) — latest C standard; <c>true</c>/<c>false</c> as keywords, etc.</summary>
    public const string C23 = "c23";

    // ---------- C++ ----------

    /// <summary>1998 C++ standard (a.k.a. <i>C++98</i>).</summary>
    public const string Cpp98 = "c++98";

    /// <summary>2003 C++ standard, often referred to as <i>C++03</i> (bug-fix release of C++98).</summary>
    public const string Cpp03 = "c++03";

    /// <summary>2011 C++ standard (a.k.a. <i>C++11</i>) — most major modern overhaul.</summary>
    public const string Cpp11 = "c++11";

    /// <summary>2014 C++ standard (a.k.a. <i>C++14</i>) — incremental.</summary>
    public const string Cpp14 = "c++14";

    /// <summary>2017 C++ standard (a.k.a. <i>C++17</i>).</summary>
    public const string Cpp17 = "c++17";

    /// <summary>2020 C++ standard (a.k.a. <i>C++20</i>) — modules, concepts, ranges.</summary>
    public const string Cpp20 = "c++20";

    /// <summary>2023 C++ standard (a.k.a. <i>C++23</i>).</summary>
    public const string Cpp23 = "c++23";

    /// <summary>The C standards, in chronological order.</summary>
    public static readonly IReadOnlyList<string> AllC =
        new[] { C89, C99, C11, C17, C23 };

    /// <summary>The C++ standards, in chronological order.</summary>
    public static readonly IReadOnlyList<string> AllCpp =
        new[] { Cpp98, Cpp03, Cpp11, Cpp14, Cpp17, Cpp20, Cpp23 };
}
