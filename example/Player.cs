// Example host: plays the Unity player's part on the engine stand-in (stubs/UnityEngine.cs).
using System;
using System.Collections.Generic;
using UnityEngine;

public class Player {
    /// <summary>
    /// Each argument is the full name of a script type and gets its own GameObject. GetType throws
    /// if a name can't be resolved, so a bad argument stops the run before any Awake.
    /// </summary>
    public static void Main(string[] args) {
        List<GameObject> objects = new List<GameObject>();
        foreach (string script in args) {
            GameObject obj = new GameObject(script);
            obj.AddComponent(Type.GetType(script, true));
            objects.Add(obj);
        }
        Send(objects, "Awake");
        Send(objects, "Start");
        // Each input line is one frame of a fixed 1/30 second.
        Time.deltaTime = 1f / 30;
        string line;
        // Quit is checked before reading, so the frame in which a script quits still finishes and
        // prints.
        while (!Application.quitCalled && (line = Console.ReadLine()) != null) {
            KeyCode key;
            // The same line is the key and the touched button text; a line like "Escape" presses
            // Escape, while any other text presses no key.
            Input.keyPressed = Enum.TryParse(line, out key) ? key : KeyCode.None;
            GUILayout.touched = line;
            // Update runs on every object before any OnGUI.
            Send(objects, "Update");
            Send(objects, "OnGUI");
            foreach (GameObject obj in objects) {
                Console.WriteLine(obj.name + " " + obj.transform.rotation.eulerAngles + " " + obj.renderer.material.mainTextureOffset);
            }
        }
    }

    /// <summary>
    /// Objects get the message in argument order.
    /// </summary>
    static void Send(List<GameObject> objects, string methodName) {
        foreach (GameObject obj in objects) {
            obj.SendMessage(methodName);
        }
    }
}
