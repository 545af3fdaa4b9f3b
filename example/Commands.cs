/*
 * The player's commands, one a line: taps on buttons, triggers and hits, touches, keys and axes,
 * what the Inspector sets, and a look at every object of a name. An unknown object or command, or a
 * value that does not fit its field, is reported and the run goes on.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Splits each line into words and acts on the first; the others are the command's arguments, read
/// by position.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // Runs of spaces count as one, so "  frames   3 " gives "frames" and "3"; a blank line
        // does nothing.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        try
        {
            switch (w[0])
            {
                case "frames":
                    // Each frame advances 0.02 seconds; a zero or negative count runs none.
                    for (int i = int.Parse(w[1]); i > 0; i--) Player.Frame(0.02f);
                    break;
                case "call":
                    Get(w[1]).SendMessage(w[2], w.Length > 3 ? Parse(w[3]) : null);
                    break;
                case "enter":
                case "exit":
                    string message = w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
                    GameObject trigger = Get(w[1]), other = Get(w[2]);
                    // Both objects get the message, each with the other's collider (null if it has
                    // none), so handlers on either side run; DontRequireReceiver keeps an object
                    // with no handler from being logged.
                    trigger.SendMessage(message, other.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
                    other.SendMessage(message, trigger.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
                    break;
                case "hit":
                    // The number sets only the z part of the velocity: "hit car01 12.5" sends (0,
                    // 0, 12.5).
                    var collision = new Collision { relativeVelocity = new Vector3(0f, 0f, float.Parse(w[2], CultureInfo.InvariantCulture)) };
                    Get(w[1]).SendMessage("OnCollisionEnter", collision, SendMessageOptions.DontRequireReceiver);
                    break;
                case "down":
                case "up":
                    Press(Get(w[1]), w[0] == "down");
                    break;
                case "key":
                    Input.TapKey(Enum.Parse<KeyCode>(w[1], true));
                    break;
                case "axis":
                    // All words between the command and the last form the axis name, so "axis
                    // Mouse X 0.5" sets "Mouse X" to 0.5.
                    Input.SetAxis(string.Join(" ", w.Skip(1).Take(w.Length - 2)), float.Parse(w[^1], CultureInfo.InvariantCulture));
                    break;
                case "set":
                    Set(Get(w[1]), w[2], w[3], w[4]);
                    break;
                case "show":
                    string name = string.Join(" ", w.Skip(1));
                    // Called only so that an unknown name throws and is reported; then every
                    // object with exactly this name is shown, not just the one Get finds.
                    Get(name);
                    foreach (GameObject go in Player.objects.Where(o => o.name == name).ToList()) Show(go);
                    break;
                default:
                    Console.WriteLine("unknown command: " + w[0]);
                    break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is InvalidCastException || e is OverflowException)
        {
            // Other exception types are not caught; they leave Run and end the input loop that
            // calls it.
            Console.WriteLine("cannot run '" + line + "': " + e.Message);
        }
    }

    private static GameObject Get(string name)
    {
        return Player.Find(name) ?? throw new ArgumentException("no object named " + name);
    }

    private static object Parse(string word)
    {
        // Bool is tried before float, so "true" stays a bool; "3" becomes the float 3, never an
        // int, and anything else is passed as the string itself.
        if (bool.TryParse(word, out bool b)) return b;
        if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
        return word;
    }

    private static void Press(GameObject control, bool down)
    {
        // The Where tests only down, not the handler, so a press reaches every IPointerDownHandler
        // and a release every IPointerUpHandler, each with a fresh PointerEventData.
        foreach (IPointerDownHandler handler in control.GetComponents<IPointerDownHandler>().Where(h => down))
            handler.OnPointerDown(new PointerEventData());
        foreach (IPointerUpHandler handler in control.GetComponents<IPointerUpHandler>().Where(h => !down))
            handler.OnPointerUp(new PointerEventData());
        control.SendMessage("OnPress", down, SendMessageOptions.DontRequireReceiver);
    }

    private static void Set(GameObject go, string componentName, string memberName, string value)
    {
        // Matched by type name without namespace, first in component order, so "InAppManager"
        // finds IAP.InAppManager.
        Component component = go.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == componentName)
            ?? throw new ArgumentException(go.name + " has no " + componentName);
        const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        FieldInfo field = component.GetType().GetField(memberName, flags)
            ?? throw new ArgumentException(componentName + " has no field " + memberName);
        // Array fields take comma-separated values, so "1,2.5,3" fills a float[] of three; other
        // fields go through Convert.ChangeType, which throws InvalidCastException for a field such
        // as a Transform and OverflowException for an out-of-range number, both reported by Run.
        object converted = field.FieldType.IsArray ? ArrayOf(value.Split(','), field.FieldType.GetElementType()) : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture);
        field.SetValue(field.IsStatic ? null : component, converted);
    }

    private static Array ArrayOf(string[] words, Type elementType)
    {
        Array array = Array.CreateInstance(elementType, words.Length);
        for (int i = 0; i < words.Length; i++) array.SetValue(Convert.ChangeType(words[i], elementType, CultureInfo.InvariantCulture), i);
        return array;
    }

    private static void Show(GameObject go)
    {
        Transform t = go.transform;
        // GetComponentsInChildren also yields this object's own Transform and deeper descendants;
        // the parent test keeps direct children only.
        Console.WriteLine(go.name + ": active=" + go.activeSelf + " position=" + t.position + " rotation=" + t.eulerAngles + " scale=" + t.localScale
            + " children=" + Format(go.GetComponentsInChildren<Transform>().Where(c => c.parent == t)));
        foreach (Component component in go.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            var fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Where(f => !f.IsLiteral);
            Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", fields.Select(f => f.Name + "=" + Format(f.GetValue(f.IsStatic ? null : component)))));
        }
    }

    private static string Format(object value)
    {
        // String must come before IEnumerable or it would print as a list of characters, and Mesh
        // and Material before UnityEngine.Object; the object cases use the implicit bool, so a
        // destroyed object prints "null".
        switch (value)
        {
            case null: return "null";
            case Mesh m: return m ? m.vertices.Length + " vertices" : "null";
            case Material m: return m ? m.name + " " + m.color : "null";
            case UnityEngine.Object o: return o ? o.name : "null";
            // At most three decimals with trailing zeros dropped: 1.23456 gives "1.235" and 2
            // gives "2".
            case float f: return f.ToString("0.###", CultureInfo.InvariantCulture);
            case string s: return "\"" + s + "\"";
            case IEnumerable items: return "[" + string.Join(", ", items.Cast<object>().Select(Format)) + "]";
            default: return value.ToString();
        }
    }
}
