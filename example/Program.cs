/*
 * Registers and loads scene 0, then reads standard input line by line until it ends and turns each
 * line into one host action. `wait` advances time, `click` calls a parameterless handler on one of
 * an object's components, and `touch` or `leave` report contact between two objects. After a
 * command succeeds, it prints the game's static state and the ball's position. A command that
 * fails prints its error and the usage instead, and no state. `Host.Quit` runs once input ends.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

// The host's part of Unity: loads scene 0, then runs the commands typed on standard input.
const string Usage = "commands: wait SECONDS | click OBJECT METHOD | touch A B | leave A B  (OBJECT: NAME, NAME#N or \"NAME WITH SPACES\")";

Host.RegisterScene(0, Scene0.Build);
Host.LoadScene(0);
Console.WriteLine(Usage);
string line;
while ((line = Console.ReadLine()) != null)
{
    // A quoted run becomes one word without its quotes; any other non-space run is a word as it
    // is. For example, `touch "Stair Plain" Ball` gives touch, Stair Plain, Ball.
    string[] words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
    if (words.Length == 0) continue;
    try
    {
        switch (words[0])
        {
            // Each `when` guard checks the word count, so a known command with the wrong count
            // falls to `default`. Invariant culture makes "0.5" parse the same in every locale.
            case "wait" when words.Length == 2: Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "click" when words.Length == 3: Click(Find(words[1]), words[2]); break;
            case "touch" when words.Length == 3: Host.Touch(Find(words[1]), Find(words[2])); break;
            case "leave" when words.Length == 3: Host.Leave(Find(words[1]), Find(words[2])); break;
            default: throw new FormatException("can't read: " + line);
        }
    }
    catch (Exception e)
    {
        Console.WriteLine(e.Message);
        Console.WriteLine(Usage);
        // Skips the state line, so only successful commands report state.
        continue;
    }
    // A null result from `Host.Find` prints the ball as hidden.
    GameObject ball = Host.Find("Ball");
    Console.WriteLine($"state={GameController.GameStateEnum} score={GameState.GameScore} stars={GameState.GoldStar} best={GameState.TheBestScore} " +
        $"stairs={GameState.HowManyStairDone} level={GameState.nowLevelName} ball={(ball == null ? "hidden" : ball.transform.position.ToString())}");
}
Host.Quit();

static GameObject Find(string name)
{
    string[] parts = name.Split('#');
    // "Stair#2" asks `Host.Find` for the second match, and a bare name asks for the first. A
    // non-numeric N throws FormatException, which the loop catches; a null result becomes an
    // ArgumentException.
    return Host.Find(parts[0], parts.Length > 1 ? int.Parse(parts[1]) : 1) ?? throw new ArgumentException("no active object " + name);
}

// A touch on a button: the handler METHOD of the object's component that has it.
static void Click(GameObject target, string method)
{
    foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
    {
        // Only a public method with no parameters matches, and the first component that has one
        // wins.
        if (behaviour.GetType().GetMethod(method, Type.EmptyTypes) is MethodInfo handler)
        {
            // An exception inside the handler is logged, not rethrown, so the command still counts
            // as done and the state is printed.
            try { handler.Invoke(behaviour, null); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
            return;
        }
    }
    // Reached only when no component has the method; the input loop catches this.
    throw new ArgumentException(target.name + " has no handler " + method);
}
