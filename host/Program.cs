// The start: an example host doing Unity's part. It sets the build list, loads scene 0, then reads
// a player's taps and drags, and the scene content that is not written, as commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Run(Console.In);
    }

    public static void Run(TextReader commands)
    {
        // The position in this array is the build index that Load, Application.LoadLevel and
        // SceneManager.LoadScene use, and LoadingScene loads SceneNumber + 1, so reordering
        // entries changes which scene every index reaches; the middle value is the root object's
        // name, which several scenes share.
        Engine.BuildList = new (string, string, Type)[]
        {
            ("Main", "Main", typeof(Main)),
            ("collect_clothes", "collect_clothes", typeof(collect_clothes)),
            ("hotelS", "hotel", typeof(hotelS)),
            ("divideCloths", "divideCloths", typeof(divideCloths)),
            ("washClothes", "wash", typeof(washClothes)),
            ("dryClothes", "wash", typeof(dryClothes)),
            ("Hanging", "Hanging", typeof(Hanging)),
            ("stitchSticker", "stitch", typeof(stitchSticker)),
            ("stitchButton", "stitch", typeof(stitchButton)),
            ("IronScr", "iron", typeof(IronScr)),
            ("Packing", "pack", typeof(Packing)),
            ("hotelS2", "hotel", typeof(hotelS2)),
            ("dropClothes", "collect_clothes", typeof(dropClothes)),
            ("LoadingScene", "LoadingScene", typeof(LoadingScene)),
        };
        // Scene 0 is made before any command is read, so the first commands act on Main.
        Engine.Load(0);
        string line;
        // Each line is one command, read until the input ends; nothing catches a bad index or
        // unparsable number, so such a line throws out of Run.
        while ((line = commands.ReadLine()) != null)
        {
            List<string> words = Words(line);
            if (words.Count > 0)
            {
                Do(words);
            }
        }
    }

    static void Do(List<string> w)
    {
        switch (w[0])
        {
            case "load":
                Engine.Load(int.Parse(w[1]));
                break;
            case "wait":
                // Seconds become whole frames of 1/60 s, so "wait 0.5" runs 30 frames.
                Engine.Run(Number(w[1]));
                break;
            case "tap":
                // The remaining words become int arguments, and Send picks the script method by
                // name and argument count, so "tap Pick 2" calls Pick(2); a method with no match
                // is not called.
                Engine.Send(Engine.Script, w[1], w.Skip(2).Select(n => (object)int.Parse(n)).ToArray());
                break;
            case "drag":
                Drag(Engine.Named(w[1]), new Vector3(Number(w[2]), Number(w[3])));
                break;
            case "put":
                // No frame runs here, so triggers and Update see the new position only at the next
                // wait or drag.
                Engine.Named(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]));
                break;
            case "tag":
                Engine.Named(w[1]).tag = w[2];
                break;
            case "add":
                // The type is found by its short name among the components of the assembly that
                // defines GameObject; a name with no match throws.
                Engine.Named(w[1]).AddComponent(typeof(GameObject).Assembly.GetTypes().First(t => t.Name == w[2] && typeof(Component).IsAssignableFrom(t)));
                break;
            case "set":
                FieldInfo field = Engine.Script.GetType().GetField(w[1]);
                GameObject[] named = w.Skip(2).Select(Engine.Named).ToArray();
                // An array field takes every named object, any other field only the first.
                field.SetValue(Engine.Script, field.FieldType.IsArray ? named : (object)named[0]);
                break;
            case "sprite":
                // "bg[3]" splits into "bg", "3" and "", so the Sprite array field bg gives element
                // 3; a word with no brackets gives the field itself.
                string[] held = w[2].Split('[', ']');
                object art = Engine.Script.GetType().GetField(held[0]).GetValue(Engine.Script);
                Engine.Named(w[1]).GetComponent<SpriteRenderer>().sprite = (Sprite)(held.Length > 1 ? ((Sprite[])art)[int.Parse(held[1])] : art);
                break;
            case "show":
                Console.WriteLine(Engine.Show(Engine.Named(w[1])));
                break;
            default:
                Console.WriteLine("unknown command " + w[0]);
                break;
        }
    }

    // Press on the object, move the pointer to the point over a few frames, release.
    static void Drag(GameObject target, Vector3 point)
    {
        // No frames run for a target that cannot be pressed.
        if (!Engine.Pressable(target))
        {
            return;
        }
        Vector3 start = target.transform.position;
        // The pointer keeps the object's own z, so only x and y move.
        point.z = start.z;
        Engine.Mouse(target, "OnMouseDown", start);
        Engine.Frame();
        // Five even steps, each followed by a frame: from (0, 0) to (10, 5) the pointer passes (2,
        // 1), (4, 2) and so on to (10, 5), seven frames in all with the press and release.
        for (int step = 1; step <= 5; step++)
        {
            float t = step / 5f;
            Engine.Mouse(target, "OnMouseDrag", new Vector3(start.x + (point.x - start.x) * t, start.y + (point.y - start.y) * t, start.z));
            Engine.Frame();
        }
        Engine.Mouse(target, "OnMouseUp", point);
        Engine.Frame();
    }

    static float Number(string text)
    {
        // Invariant culture, so "1.5" is one and a half on any machine.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    // Words split on spaces; a quoted name may hold spaces, as "c7 (3)".
    static List<string> Words(string line)
    {
        List<string> words = new List<string>();
        for (int i = 0; i < line.Length; i++)
        {
            if (line[i] == ' ')
            {
                continue;
            }
            // A quoted word ends at the next quote, and an unclosed one runs to the end of the
            // line.
            int end = line[i] == '"' ? line.IndexOf('"', i + 1) : line.IndexOf(' ', i);
            if (end < 0)
            {
                end = line.Length;
            }
            words.Add(line[i] == '"' ? line.Substring(i + 1, end - i - 1) : line.Substring(i, end - i));
            // The loop's own increment then steps past the space or closing quote at end.
            i = end;
        }
        return words;
    }
}
