/*
 * Builds the abstract-base-class lesson. The learner must declare Shape on abc.ABC with an
 * abstract area method, plus a concrete Square whose area is its side squared. Metadata ranks it
 * 3, one above the two preceding inheritance lessons, and tags it with abc. The CPython test
 * script checks the names, then subclassing, then Shape's set of abstract methods, then a sample
 * area, and returns at the first failure.
 */
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Python.Tier08_Inheritance;

// 20801 override -> 20802 abstract base class forcing children to implement a method.
public sealed class Lesson20802_AbstractBaseClass : LessonStrategyBase
{
    /// <summary>
    /// 802 equals this lesson's number minus 20000. Every lesson in these files keeps that same
    /// relation between its number and this argument.
    /// </summary>
    public override LessonMetadata Metadata { get; } = new(
        20802, "Abstract Base Class (abc.ABC)",
        "Build confidence with Abstract Base Class (abc.ABC) through clear practice steps, so you can reuse the pattern in new Python problems.",
        LessonCategory.Inheritance, 3,
        new[] { 20801 },
        new[] { "python", "inheritance", "abc" },
        EstimatedMinutes: 8,
        null, LessonKind.Challenge, LessonGradingRuntime.CPython, 802,
        LessonShape.ClassMembers, LessonPreprocessor.None);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        // Reading __abstractmethods__ through getattr with an empty frozenset default keeps the
        // check from raising when Shape was not built by ABCMeta. The starter's Shape(ABC) with
        // only pass yields an empty set, so the message reports set(). Square(4) is built only
        // after the abstract check, and its area() must equal 16, that is 4 * 4. Square has to
        // define area, because an ABC subclass that leaves it abstract cannot be instantiated, and
        // Square(4) would raise TypeError.
        return new BuiltAttempt(
            new[]
            {
                "Concept first: Abstract Base Class (abc.ABC) is today's core idea. An abstract base class is a promise: child classes must fill in certain methods before they can be used.",
                "Define an abstract base `Shape` (inherit `abc.ABC`) with abstract method `area(self)`.",
                "Define `Square(Shape)` that takes a side in `__init__` and implements `area` as `side * side`.",
                "For now, follow the decorator recipe from Lesson 20699: put `@abstractmethod` directly above the base `area` method.",
            },
            new[]
            {
                "Start with the concept: describe the behavior first, then map it to Python syntax. `from abc import ABC, abstractmethod` is already in the starter.",
                "`class Shape(ABC):` makes Shape an abstract base class.",
                "Decorate the base `area` method with `@abstractmethod`; its body can be `pass`.",
                "Square should inherit from Shape, store `side`, and return `side * side` from `area`.",
            },
            "from abc import ABC, abstractmethod\n\nclass Shape(ABC):\n    pass\n\nclass Square:\n    pass\n",
            "def run_tests():\n" +
            "    results = []\n" +
            "    for n in ('Shape', 'Square'):\n" +
            "        if n not in globals():\n" +
            "            results.append(\"FAIL:\" + n + \" not defined\")\n" +
            "            return results\n" +
            "    if not issubclass(Square, Shape):\n" +
            "        results.append(\"FAIL:Square must inherit from Shape\")\n" +
            "        return results\n" +
            "    abstract_members = getattr(Shape, '__abstractmethods__', frozenset())\n" +
            "    if 'area' not in abstract_members:\n" +
            "        results.append(\"FAIL:Shape.area must be marked with @abstractmethod (saw \" + repr(set(abstract_members)) + \")\")\n" +
            "        return results\n" +
            "    s = Square(4)\n" +
            "    if s.area() != 16:\n" +
            "        results.append(\"FAIL:Square(4).area() expected 16; store side and return side * side, got \" + repr(s.area()))\n" +
            "        return results\n" +
            "    results.append(\"PASS:abstract base + concrete subclass works\")\n" +
            "    return results",
            new Dictionary<string, object>(),
            null,
            null);
    }
}
