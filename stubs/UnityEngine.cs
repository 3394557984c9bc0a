// A stand-in for the Unity engine, not the engine: only what the scripts in src/ call, with the GUI
// drawn as lines of text and the player's input set by the host in GUI.typed and GUI.clicked.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Rect(float x, float y, float width, float height);

public class Texture { }

public class Component
{
    public GameObject gameObject;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Collider : Component { }

public class MonoBehaviour : Component
{
    public bool enabled = true;

    // Runs the coroutine through at once: the WWW that it yields already holds its reply.
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext()) { }
    }
}

public class GameObject
{
    public string tag;
    readonly List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // OnGUI reaches only enabled behaviours; Awake and the trigger messages reach all.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
        {
            if (methodName == "OnGUI" && component is MonoBehaviour { enabled: false }) continue;
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length > 0 ? new[] { value } : null);
        }
    }
}

public static class Screen
{
    public const int width = 1280, height = 720;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class GUI
{
    public delegate void WindowFunction(int id);

    // Set by the host before a frame: text typed beside a label, and the label of the button clicked.
    public static Dictionary<string, string> typed = new();
    public static string clicked;
    static readonly Dictionary<float, string> labels = new();

    public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
    {
        if (clientRect.width != 0 && clientRect.height != 0)
        {
            Console.WriteLine($"[{text.Trim()}] at {clientRect.x},{clientRect.y}");
            labels.Clear();
            func(id);
        }
        return clientRect;
    }

    public static void Label(Rect position, string text) => labels[position.y] = text;

    public static string TextField(Rect position, string text, int maxLength) =>
        Field(position, text, maxLength, text => text);

    public static string PasswordField(Rect position, string password, char maskChar, int maxLength) =>
        Field(position, password, maxLength, text => new string(maskChar, text.Length));

    static string Field(Rect position, string text, int maxLength, Func<string, string> show)
    {
        var label = labels[position.y];
        if (typed.TryGetValue(label, out var input)) text = input.Length > maxLength ? input[..maxLength] : input;
        Console.WriteLine($"{label}: {show(text)}");
        return text;
    }

    public static bool Button(Rect position, string text)
    {
        Console.WriteLine($"({text.Trim()})");
        return text.Trim() == clicked;
    }
}

public class WWWForm
{
    public readonly Dictionary<string, string> fields = new();
    public void AddField(string fieldName, string value) => fields[fieldName] = value;
}

// Posts the form for real and waits for the answer; error is set only when the server can't be reached.
public class WWW
{
    static readonly HttpClient client = new();
    public string text, error;

    public WWW(string url, WWWForm form)
    {
        try { text = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result.Content.ReadAsStringAsync().Result; }
        catch (Exception e) { error = e.GetBaseException().Message; }
    }
}
