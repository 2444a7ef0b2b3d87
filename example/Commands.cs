// The start's typed commands, one a line (see README): they hand the player's input to the
// stand-in's loop and print what the game holds. A block is named by its cell, x,y,z.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Parses one line of console input into a command word and the rest, then either hands input to
/// the Host loop or prints what the scene holds. Input commands (a click, key, message or GUI
/// action) run the frames that deliver it, then call Settle, which keeps running frames while
/// coroutines wait. Target turns a command's text into an object, by cell through Cell or else by
/// name. When nothing matches, Target prints so and returns null, and the command does nothing. GUI
/// input is taken or dropped in the first frame after it is set, and Missed reports what was
/// dropped.
/// </summary>
public static class Commands
{
    // Runs one command; false when it asks to stop.
    public static bool Run(string line)
    {
        // Splitting at the first space only keeps the whole rest as one argument: "move my block
        // 1,2,3" gives "move" and "my block 1,2,3".
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        GameObject target;
        switch (words[0])
        {
            case "":
                break;
            case "quit":
                return false;
            case "frame":
                // An empty argument runs one frame. A negative number runs none. Text that is not
                // a number throws FormatException, which Program reports as a bad command.
                for (int n = rest == "" ? 1 : int.Parse(rest); n > 0; n--)
                    Host.Frame();
                break;
            case "list":
                int count = 0;
                foreach (GameObject o in GameObject.FindGameObjectsWithTag(rest))
                {
                    Console.WriteLine(o.name + " " + o.transform.position);
                    count++;
                }
                Console.WriteLine("count: " + count);
                break;
            case "click":
            case "rclick":
                target = Target(rest);
                if (target != null)
                {
                    // Host.Click takes two frames, button down and then up, before Settle runs the
                    // frames that follow.
                    Host.Click(target, words[0] == "click" ? 0 : 1);
                    Settle();
                }
                break;
            case "key":
                Host.Key(Enum.Parse<KeyCode>(rest));
                Settle();
                break;
            case "send":
                // Splits into at most three parts: "send clone3 SetText hello world" gives the
                // target clone3, the method SetText and the single argument "hello world". With no
                // method word, send[1] throws IndexOutOfRangeException, which Program catches.
                string[] send = rest.Split(' ', 3);
                target = Target(send[0]);
                if (target != null)
                {
                    object[] args = send.Length > 2 ? new object[] { send[2] } : new object[0];
                    bool sent = Host.Send(target, send[1], args);
                    foreach (Component component in target.GetComponents())
                        sent = Host.Send(component, send[1], args) || sent;
                    if (!sent)
                        Console.WriteLine("no method " + send[1] + " on " + send[0]);
                    // Runs at least one frame, so a message that starts no coroutine still has its
                    // result updated and drawn, since Settle runs nothing when no coroutine waits.
                    Host.Frame();
                    Settle();
                }
                break;
            case "gui":
                GUI.Press(rest);
                Input();
                break;
            case "pick":
                GUI.Pick(int.Parse(rest));
                Input();
                break;
            case "type":
                // Splits at the first '=' only, so the text may itself contain '='. Input without
                // '=' throws IndexOutOfRangeException.
                string[] field = rest.Split('=', 2);
                GUI.Type(field[0], field[1]);
                Input();
                break;
            case "show":
                foreach (string drawn in GUI.Drawn)
                    Console.WriteLine(drawn);
                break;
            case "inspect":
                target = Target(rest);
                if (target != null)
                    foreach (Component component in target.GetComponents())
                    {
                        Console.WriteLine(component.GetType().Name);
                        // Shows public instance fields only, not properties or private fields.
                        foreach (FieldInfo info in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                            Console.WriteLine("  " + info.Name + " = " + Format(info.GetValue(component)));
                    }
                break;
            case "move":
                // Splits at the last space, so a name may contain spaces. With no space, at is -1
                // and Substring throws. A cell that does not parse makes .Value throw
                // InvalidOperationException. Program catches both.
                int at = rest.LastIndexOf(' ');
                target = Target(rest.Substring(0, at));
                if (target != null)
                    target.transform.position = Cell(rest.Substring(at + 1)).Value;
                break;
            case "collide":
                string[] pair = rest.Split(' ');
                GameObject a = Target(pair[0]), b = Target(pair[1]);
                if (a != null && b != null)
                {
                    // Sent both ways, so each side's components get OnCollisionEnter with the
                    // other object as the collision's gameObject. No frame is run afterwards.
                    Collide(a, b);
                    Collide(b, a);
                }
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
        return true;
    }

    // The frames that the coroutines started by the input take (each waits for a WWW).
    private static void Settle()
    {
        // The 100-frame cap keeps a coroutine that never finishes from hanging the command. The
        // loop stops as soon as no coroutine waits.
        for (int n = 0; Host.Waiting && n < 100; n++)
            Host.Frame();
    }

    // The frame that the GUI input goes to, and the next, which draws what it changed.
    private static void Input()
    {
        Host.Frame();
        // Missed is read after the first frame, once OnGUI has had its chance to take the input.
        // Missed also clears the input, so it does not carry over.
        string missed = GUI.Missed();
        if (missed != null)
            Console.WriteLine("nothing drawn takes " + missed);
        Host.Frame();
        Settle();
    }

    private static void Collide(GameObject target, GameObject other)
    {
        foreach (Component component in target.GetComponents())
            Host.Send(component, "OnCollisionEnter", new Collision { gameObject = other });
    }

    private static Vector3? Cell(string text)
    {
        string[] xyz = text.Split(',');
        // Anything but exactly three parts that are all numbers gives null, so Target looks the
        // text up as a name instead: "1,2" is treated as a name.
        if (xyz.Length != 3 || !float.TryParse(xyz[0], out float x) || !float.TryParse(xyz[1], out float y) || !float.TryParse(xyz[2], out float z))
            return null;
        return new Vector3(x, y, z);
    }

    // The block at a cell x,y,z, or the object of that name, active ones first.
    public static GameObject Target(string text)
    {
        Vector3? cell = Cell(text);
        GameObject found = null;
        foreach (GameObject o in Host.Objects)
        {
            // A cell matches only objects tagged clone or dor whose position equals it exactly. A
            // name matches any object.
            bool match = cell == null ? o.name == text : (o.tag == "clone" || o.tag == "dor") && o.transform.position.Equals(cell.Value);
            // Keeps the first match unless a later match is active while the kept one is not. For
            // example, an inactive clone5 followed by an active clone5 gives the active one.
            if (match && (found == null || o.activeInHierarchy && !found.activeInHierarchy))
                found = o;
        }
        if (found == null)
            Console.WriteLine("no object " + text);
        return found;
    }

    private static string Format(object value)
    {
        if (value is UnityEngine.Object o)
            return o == null ? "null" : o.name ?? o.GetType().Name;
        // A string is excluded because it is itself an IEnumerable of chars. Other collections are
        // printed as a bracketed list, with each item formatted in turn.
        if (value is IEnumerable items && !(value is string))
        {
            List<string> parts = new List<string>();
            foreach (object item in items)
                parts.Add(Format(item));
            return "[" + string.Join(", ", parts) + "]";
        }
        return value == null ? "null" : value.ToString();
    }
}
