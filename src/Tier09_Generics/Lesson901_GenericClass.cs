/*
 * Builds the generic-stack lesson: instructions, hints, an empty MyStack<T> skeleton and a
 * reflection test wrapped by WrapTestBody. The test finds the open generic type nested in
 * Solution, closes it as MyStack<int> and creates an instance. It then drives Push, Count and Pop
 * in a fixed order, so each later assertion depends on the state left by the earlier calls.
 */
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier09_Generics;

public sealed class Lesson901_GenericClass : LessonStrategyBase
{
    public override LessonMetadata Metadata { get; } = new(
        Id: 901,
        Title: "Generic Class (Simple Stack)",
        Description: "Generics work on whole classes too — build a tiny stack that safely holds any type you choose.",
        Category: LessonCategory.Generics,
        Difficulty: 4,
        Prerequisites: new[] { 900 },
        Tags: new[] { "generics", "class" },
        EstimatedMinutes: 12);

    protected override BuiltAttempt BuildAttempt(Random rng)
    {
        var body = new List<string>
        {
            "A generic **class** uses `T` everywhere inside — one blueprint, many concrete stacks (`MyStack<int>`, `MyStack<string>`, …).",
            "Declare `public class MyStack<T>` backed by a private `List<T>`.",
            "Add `public int Count { get; }`, `public void Push(T item)`, and `public T Pop()` (remove and return the last item).",
            "If `Pop` runs on an empty stack, return `default(T)`."
        };

        var tips = new List<string>
        {
            "Keep a `List<T>` field — stacks are just lists where you only touch the end.",
            "`Push` adds to the list; `Pop` removes from the ___ end and returns what came off.",
            "Expose `Count` from the list's `.Count` — no need to track it separately."
        };

        // The skeleton has no members, so the test stops at the Push/Pop/Count check until the
        // student adds all three.
        var template = """
public class MyStack<T>
{
    // List<T> inside — LIFO: last in, first out
}
""";

        // GetNestedType needs the metadata name with the backtick arity suffix, MyStack`1, and
        // finds the class only if it is nested inside Solution. Activator.CreateInstance then
        // needs a parameterless constructor. Trace: pushing 10, 20 and 30 gives Count 3, Pop
        // returns 30 (the last one in), and Count is then 2.
        var testBody = WrapTestBody("""
var type = typeof(Solution).GetNestedType("MyStack`1");
if (type == null) { results.Add("FAIL: generic class 'MyStack<T>' not found"); return results.ToArray(); }
var intStack = type.MakeGenericType(typeof(int));
var instance = Activator.CreateInstance(intStack);
var push = intStack.GetMethod("Push");
var pop = intStack.GetMethod("Pop");
var count = intStack.GetProperty("Count");
if (push == null || pop == null || count == null) { results.Add("FAIL: Push/Pop/Count missing"); return results.ToArray(); }
push.Invoke(instance, new object?[] { 10 });
push.Invoke(instance, new object?[] { 20 });
push.Invoke(instance, new object?[] { 30 });
if (count.GetValue(instance) is int c && c == 3) results.Add("PASS: Count == 3 after three pushes");
else results.Add("FAIL: Count expected 3 but was " + count.GetValue(instance));
var top = pop.Invoke(instance, null);
if (top is int t && t == 30) results.Add("PASS: Pop() returns 30 (LIFO)");
else results.Add("FAIL: Pop() expected 30 but got " + top);
if (count.GetValue(instance) is int c2 && c2 == 2) results.Add("PASS: Count == 2 after Pop");
else results.Add("FAIL: Count expected 2 but was " + count.GetValue(instance));
""");

        return new BuiltAttempt(body, tips, template, testBody, new Dictionary<string, object>(), null);
    }
}
