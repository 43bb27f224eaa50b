// Stand-in for the Unity engine; iTween does real tweens.
global using Vector3 = System.Numerics.Vector3;
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class Transform
{
    public Vector3 position;
    public Vector3 localScale = Vector3.One;
}

public class GameObject
{
    public Transform transform = new();
    public bool activeSelf = true;
    public List<MonoBehaviour> components = new();

    public void SetActive(bool value) => activeSelf = value;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : MonoBehaviour, new() {
        var component = new T { gameObject = this };
        components.Add(component);
        // Awake and Start both run at once here, while Unity defers Start until just before the
        // first frame update.
        foreach (var name in new[] { "Awake", "Start" })
            typeof(T).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
        return component;
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;

    /// <summary>
    /// Only clears the component list here; Unity destroys the whole object.
    /// </summary>
    public static void Destroy(GameObject target) => target.components.Clear();

    /// <summary>
    /// A plain null check here; Unity also returns false for destroyed objects.
    /// </summary>
    public static implicit operator bool(MonoBehaviour component) => component != null;
}

public static class PlayerPrefs
{
    static Dictionary<string, int> values = new();

    public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);

    public static void SetInt(string key, int value) => values[key] = value;
}

public static class Time
{
    public static Action<float> OnFrame;

    public static void Frame(float seconds) => OnFrame?.Invoke(seconds);
}

public class iTween : MonoBehaviour
{
    public enum LoopType { loop, pingPong }
    public enum EaseType { linear, easeInBack }

    public static Hashtable Hash(params object[] pairs) {
        var hash = new Hashtable();
        for (int i = 0; i < pairs.Length; i += 2)
            hash[pairs[i]] = pairs[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable arguments) => Tween(target, arguments, "position", target.transform.position, value => target.transform.position = value);

    public static void ScaleTo(GameObject target, Hashtable arguments) => Tween(target, arguments, "scale", target.transform.localScale, value => target.transform.localScale = value);

    static void Tween(GameObject target, Hashtable arguments, string key, Vector3 from, Action<Vector3> set) {
        target.AddComponent<iTween>();
        float elapsed = 0;
        Time.OnFrame += seconds => {
            float t = (elapsed += seconds) / (float)arguments["time"];
            t = arguments["looptype"] is LoopType.loop ? t % 1 : 1 - Math.Abs(t % 2 - 1);
            if (arguments["easetype"] is EaseType.easeInBack)
                t = t * t * (2.70158f * t - 1.70158f);
            set(Vector3.Lerp(from, (Vector3)arguments[key], t));
        };
    }
}
