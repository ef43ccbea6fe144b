// Stands in for the Unity engine and its Android bridge: only the members the scripts call, plus
// what a host needs to drive them. Nothing is drawn and no Java runs: each Java call is written out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour {
    public GameObject gameObject { get; internal set; }
    public Transform transform { get { return gameObject.transform; } }
}

public class GameObject {
    public string name;
    public Transform transform = new Transform();
    public Renderer renderer = new Renderer();
    private List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    public GameObject(string name) {
        this.name = name;
    }

    public MonoBehaviour AddComponent(Type type) {
        MonoBehaviour script = (MonoBehaviour)Activator.CreateInstance(type);
        script.gameObject = this;
        scripts.Add(script);
        return script;
    }

    // Calls the method, private or public, on each script that has it, as the engine calls Awake, Start, Update and OnGUI.
    public void SendMessage(string methodName) {
        foreach (MonoBehaviour script in scripts) {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) {
                method.Invoke(script, null);
            }
        }
    }
}

public class Transform {
    public Quaternion rotation;
}

public struct Quaternion {
    public Vector3 eulerAngles;

    public static Quaternion Euler(float x, float y, float z) {
        return new Quaternion { eulerAngles = new Vector3 { x = x, y = y, z = z } };
    }
}

public class Renderer {
    public Material material = new Material();
}

public class Material {
    public Vector2 mainTextureOffset;

    public void SetTextureOffset(string name, Vector2 offset) {
        if (name == "_MainTex") {
            mainTextureOffset = offset;
        }
    }
}

public struct Vector2 {
    public float x, y;

    public Vector2(float x, float y) {
        this.x = x;
        this.y = y;
    }

    public override string ToString() {
        return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
    }
}

public struct Vector3 {
    public float x, y, z;

    public override string ToString() {
        return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }
}

// The host sets the frame's length, the key pressed and the button touched in it, and reads quitCalled.
public static class Time {
    public static float deltaTime;
}

public static class Screen {
    public static int width;
}

public enum KeyCode { None, Escape, Home }

public static class Input {
    public static KeyCode keyPressed;

    public static bool GetKeyDown(KeyCode key) {
        return key == keyPressed;
    }
}

public static class Application {
    public static bool quitCalled;

    public static void Quit() {
        quitCalled = true;
    }
}

public class GUILayoutOption {
}

public static class GUILayout {
    public static string touched;

    public static bool Button(string text, params GUILayoutOption[] options) {
        return text == touched;
    }

    public static void Label(string text) {
    }

    public static GUILayoutOption Height(float height) {
        return null;
    }

    public static GUILayoutOption Width(float width) {
        return null;
    }
}

public class AndroidJavaObject {
    protected string name;

    public AndroidJavaObject(string name) {
        this.name = name;
    }

    public override string ToString() {
        return name;
    }
}

public class AndroidJavaClass : AndroidJavaObject {
    public static List<string> calls = new List<string>();

    public AndroidJavaClass(string className) : base(className) {
    }

    // Writes the call out as the Java side would receive it.
    public void CallStatic(string methodName, params object[] args) {
        string call = name + "." + methodName + "(" + string.Join(", ", args) + ")";
        Console.WriteLine(call);
        calls.Add(call);
    }

    public FieldType GetStatic<FieldType>(string fieldName) {
        return (FieldType)(object)new AndroidJavaObject(name + "." + fieldName);
    }
}
