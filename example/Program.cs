/*
 * Drives the game from standard input. It first loads saved settings from a file and builds scene
 * 0, then splits each line on spaces and dispatches it by its first word. "wait" advances the
 * engine by frames, "mouse" sets the pointer and "count" prints how many active objects carry a
 * tag. The other commands find an active object by name and act on it. An exception from any
 * command is printed and the next line is read, so one bad line does not end the run.
 */
using System;
using System.Globalization;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: loads the menu, then runs the scenes on commands typed one a line.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Parsing follows the invariant culture, so a value such as 0.5 is read with a dot on any
        // machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        PlayerPrefs.Load(args.Length > 0 ? args[0] : "playerprefs.txt");
        Scenes.Register();
        Engine.Load(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 2)
            {
                continue;
            }
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                // Click invokes through reflection, which wraps a script's exception in another,
                // so the inner message is printed when there is one.
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
    }

    // The last word is the value; the words between the command and the value name an object.
    static void Run(string[] words)
    {
        string value = words[words.Length - 1];
        // For "slider Volume B 0.5" the words are slider, Volume, B, 0.5, giving value 0.5 and
        // name "Volume B"; with exactly two words the name is empty.
        string name = string.Join(" ", words, 1, words.Length - 2);
        if (words[0] == "wait")
        {
            Engine.Wait(float.Parse(value));
        }
        else if (words[0] == "mouse")
        {
            // x comes from the second word and y from the last, so "mouse 300 700" sets x 300 and
            // y 700; any words between them are ignored.
            Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(value), 0);
        }
        else if (words[0] == "count")
        {
            Console.WriteLine(GameObject.FindGameObjectsWithTag(value).Length);
        }
        else if (Array.IndexOf(new string[] { "show", "click", "slider", "dropdown", "type" }, words[0]) < 0)
        {
            Console.WriteLine("unknown command: " + words[0]);
        }
        else
        {
            // show takes no value, so its name spans every word after the command, as in "show
            // Audio Manager".
            RunOn(words[0], words[0] == "show" ? string.Join(" ", words, 1, words.Length - 1) : name, value);
        }
    }

    static void RunOn(string command, string name, string value)
    {
        // Only active objects in the scene are searched, so prefabs and objects under an inactive
        // parent are reported as missing.
        GameObject obj = GameObject.Find(name);
        if (obj == null)
        {
            Console.WriteLine("no active object " + name);
        }
        else if (command == "show")
        {
            Show(obj);
        }
        else if (command == "click")
        {
            Click(obj, value);
        }
        else if (command == "slider")
        {
            obj.GetComponent<Slider>().value = float.Parse(value);
        }
        else if (command == "dropdown")
        {
            obj.GetComponent<TMP_Dropdown>().value = int.Parse(value);
        }
        else
        {
            TypeInto(obj, value);
        }
    }

    // A UI button: calls the public method on the object's scripts.
    public static void Click(GameObject obj, string method)
    {
        // Each script that has a public parameterless method of this name gets it called, in
        // component order; a name with no match does nothing and prints nothing.
        foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
        {
            MethodInfo info = script.GetType().GetMethod(method, System.Type.EmptyTypes);
            if (info != null && info.IsPublic)
            {
                info.Invoke(script, null);
            }
        }
    }

    // Types one character at a time through the field's validator, which edits the text itself.
    public static void TypeInto(GameObject obj, string characters)
    {
        TMP_Text field = obj.GetComponent<TMP_Text>();
        string text = field.text;
        // Typing always starts at the end of the current text; the validator's returned character
        // is not used, only the text and position it updates.
        int pos = text.Length;
        foreach (char ch in characters)
        {
            Scenes.validators[obj.name].Validate(ref text, ref pos, ch);
        }
        field.text = text;
        Console.WriteLine(text);
    }

    static void Show(GameObject obj)
    {
        Console.WriteLine(obj.name + " position " + obj.transform.position + " scale " + obj.transform.localScale);
        foreach (Component component in obj.GetComponents<Component>())
        {
            foreach (MemberInfo member in component.GetType().GetMembers())
            {
                System.Type declaring = member.DeclaringType;
                // Members declared on Component and Object, such as gameObject, transform, tag and
                // name, are skipped so each component lists only its own values; methods are never
                // printed.
                if (declaring == typeof(Component) || declaring == typeof(UnityEngine.Object))
                {
                    continue;
                }
                if (member is FieldInfo field)
                {
                    Console.WriteLine("  " + component.GetType().Name + "." + field.Name + " = " + field.GetValue(component));
                }
                if (member is PropertyInfo property)
                {
                    Console.WriteLine("  " + component.GetType().Name + "." + property.Name + " = " + property.GetValue(component));
                }
            }
        }
    }
}
