// Builds the objects that a scene of the game holds: named, tagged, under a parent, with the
// components that the game's scripts look up. The start program and the tests share it.
using UnityEngine;
using UnityEngine.UI;

public static class Objects
{
    /// <summary>A new active object with that name, tag and layer, at its parent's origin.</summary>
    public static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", int layer = 0)
    {
        GameObject g = new GameObject(name) { tag = tag, layer = layer };
        if (parent != null)
        {
            g.transform.parent = parent.transform;
            g.transform.localPosition = Vector3.zero;
            g.transform.rotation = parent.transform.rotation;
        }
        return g;
    }

    public static T Add<T>(string name, GameObject parent = null, string tag = "Untagged") where T : Component, new()
    {
        return Make(name, parent, tag).AddComponent<T>();
    }

    /// <summary>A canvas that starts hidden, as the game's popups do.</summary>
    public static Canvas Popup(string name)
    {
        Canvas c = Add<Canvas>(name);
        c.enabled = false;
        return c;
    }

    public static Text Label(string name, string text = "", GameObject parent = null, string tag = "Untagged")
    {
        Text t = Add<Text>(name, parent, tag);
        t.text = text;
        return t;
    }
}
