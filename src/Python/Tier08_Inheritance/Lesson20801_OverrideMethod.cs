/*
 * Builds the method-overriding lesson. Its CPython test script expects Animal, Cat and Dog to
 * exist, Cat and Dog to subclass Animal, and sound() to return '...', 'meow' and 'woof'
 * respectively. The script runs those checks in that order and returns after the first failing
 * one, so its result list holds exactly one entry. Every class is instantiated with no arguments,
 * so none of them may require constructor parameters.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier08_Inheritance;

// 20800 base -> 20801 override a method in the derived class.
public sealed class Lesson20801_OverrideMethod : LessonStrategyBase
{
    /// <summary>
    /// The integer array holds 20800, and 801 is this lesson's number less 20000. Rank, minutes and
    /// grading settings match lesson 20800, and "override" is added to its tags.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20801, "Override a Method",
        "Build confidence with Override a Method through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Inheritance, 2,
        new[] { 20800 },
        new[] { "python", "inheritance", "override" },
        EstimatedMinutes: 7,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 801,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Animal().sound() is checked first, so a subclass that overrides correctly still fails if
        // the base method returns anything but '...'. Each failure message calls sound() a second
        // time through repr to show what came back. The starter's three empty classes fail at the
        // subclass check, before any sound() call.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Override a Method is today's core idea. Overriding means a child class provides its own version of a method it inherited.",
                "Define `Animal` with method `sound(self)` returning `\"...\"`.",
                "Define `Cat(Animal)` overriding `sound` to return `\"meow\"`, and `Dog(Animal)` returning `\"woof\"`.",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. Make Cat and Dog inherit from Animal.",
                "Inside each subclass, define another `sound(self)` method with the same name.",
                "Python uses the subclass version when the object is a Cat or Dog.",
            },
            "class Animal:\n    pass\n\nclass Cat:\n    pass\n\nclass Dog:\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    for n in ('Animal', 'Cat', 'Dog'):\n" +
            "        if n not in globals():\n" +
            "            results.append(\"FAIL:\" + n + \" not defined\")\n" +
            "            return results\n" +
            "    if not (issubclass(Cat, Animal) and issubclass(Dog, Animal)):\n" +
            "        results.append(\"FAIL:Cat and Dog must inherit from Animal\")\n" +
            "        return results\n" +
            "    if Animal().sound() != '...':\n" +
            "        results.append(\"FAIL:Animal.sound() expected '...' got \" + repr(Animal().sound()))\n" +
            "        return results\n" +
            "    if Cat().sound() != 'meow':\n" +
            "        results.append(\"FAIL:Cat.sound() expected 'meow'; define sound inside Cat to override Animal.sound, got \" + repr(Cat().sound()))\n" +
            "        return results\n" +
            "    if Dog().sound() != 'woof':\n" +
            "        results.append(\"FAIL:Dog.sound() expected 'woof'; define sound inside Dog to override Animal.sound, got \" + repr(Dog().sound()))\n" +
            "        return results\n" +
            "    results.append(\"PASS:Cat and Dog override sound()\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
