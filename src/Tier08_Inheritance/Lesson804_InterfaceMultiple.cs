/*
 * Builds the multiple-interface lesson with fixed types and an empty args map. The generated test
 * checks that Robot is assignable to both IRunnable and IStoppable. It then drives one Robot
 * instance through Run and then Stop, reading IsRunning after each call. The order matters: a new
 * bool field starts false, so calling Stop first could not show that Stop changes anything, while
 * Run followed by Stop shows both transitions.
 */
using SyleZa.Business.Domain.Lessons;
using SyleZa.Business.Domain.Lessons.Curriculum;
using System;
using System.Collections.Generic;

namespace SyleZa.Business.Domain.Lessons.Curriculum.Tier08_Inheritance
{
    public sealed class Lesson804_InterfaceMultiple : LessonStrategyBase
    {
        public override LessonMetadata Metadata { get; } =
            new LessonMetadata(
                Id: 804,
                Title: "Multiple Interfaces",
                Description:
                    "Classes inherit from one parent, but can implement many interfaces. `Robot` can both run and stop because it signs two separate contracts.",
                Category: LessonCategory.Inheritance,
                Difficulty: 4,
                Prerequisites: new[] { 803 },
                Tags: new[] { "interface", "multiple" },
                EstimatedMinutes: 9);

        protected override BuiltAttempt BuildAttempt(Random rng)
        {
            var instructions = new[]
            {
                "List multiple interfaces after the class name, comma-separated — implement every method from both.",
                "Declare two `public` interfaces: `IRunnable { void Run(); }` and `IStoppable { void Stop(); }`",
                "Declare a `public` `class` `Robot` that implements both.",
                "`Robot` has a `public` `bool` `IsRunning` field; `Run()` sets it to `true`, `Stop()` sets it to `false`.",
            };
            var hints = new[]
            {
                "Each interface is a separate contract — the class must satisfy all of them.",
                "`Run` sets `IsRunning` true; `Stop` sets it false.",
                "Shape: `public class Robot : ___, ___ { public void Run() { ... } public void Stop() { ... } }`",
            };

            // IsRunning is supplied as a public field rather than a property, and the test reads
            // it with GetField to match.
            var template = @"public interface IRunnable { void Run(); }
public interface IStoppable { void Stop(); }

public class Robot // : TODO
{
    public bool IsRunning;
    // implement Run and Stop
}";

            // Both interface checks only record results, so the state checks run even when one of
            // the interfaces is missing. If IsRunning were turned into a property, GetField would
            // return null, field?.GetValue would yield null and both state checks would fail. A
            // missing Run or Stop method is skipped by ?., so a Robot that lacks Run reports that
            // IsRunning was false after Run().
            var testBody = WrapTestBody(@"var runnable = typeof(Solution).GetNestedType(""IRunnable"");
var stoppable = typeof(Solution).GetNestedType(""IStoppable"");
var robot = typeof(Solution).GetNestedType(""Robot"");
if (runnable == null || stoppable == null || robot == null) { results.Add(""FAIL: missing type""); return results.ToArray(); }
if (!runnable.IsAssignableFrom(robot)) results.Add(""FAIL: Robot must implement IRunnable"");
else results.Add(""PASS: Robot implements IRunnable"");
if (!stoppable.IsAssignableFrom(robot)) results.Add(""FAIL: Robot must implement IStoppable"");
else results.Add(""PASS: Robot implements IStoppable"");
var instance = Activator.CreateInstance(robot);
var field = robot.GetField(""IsRunning"");
robot.GetMethod(""Run"")?.Invoke(instance, null);
var afterRun = field?.GetValue(instance);
if (afterRun is bool r && r) results.Add(""PASS: IsRunning == true after Run()"");
else results.Add(""FAIL: IsRunning expected true after Run() but was "" + afterRun);
robot.GetMethod(""Stop"")?.Invoke(instance, null);
var afterStop = field?.GetValue(instance);
if (afterStop is bool sv && !sv) results.Add(""PASS: IsRunning == false after Stop()"");
else results.Add(""FAIL: IsRunning expected false after Stop() but was "" + afterStop);");

            return new BuiltAttempt(instructions, hints, template, testBody, new Dictionary<string, object>());
        }
    }
}
