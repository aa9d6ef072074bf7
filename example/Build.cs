// Helpers for the scene methods: objects, UI under the Canvas, triggers, and the one helper that
// fills each inspector field still empty with a blank object named after the field.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Build
{
    internal static Transform Canvas;

    internal static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, z);
        go.SetActive(active);
        return go;
    }

    internal static void NewCanvas() => Canvas = Obj("Canvas").transform;

    /// <summary>A UI object, under the Canvas unless a parent is given.</summary>
    internal static GameObject Ui(string name, bool active = true, Transform parent = null) =>
        Obj(name, parent ?? Canvas, active: active);

    internal static Text Label(string name, string text, bool active = true, Transform parent = null)
    {
        var label = Ui(name, active, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    internal static Image Picture(string name, bool active = true, Transform parent = null, float fill = 1f)
    {
        var image = Ui(name, active, parent).AddComponent<Image>();
        image.fillAmount = fill;
        return image;
    }

    internal static GameObject Btn(string name, bool active = true, Transform parent = null)
    {
        var go = Ui(name, active, parent);
        go.AddComponent<Button>();
        return go;
    }

    internal static Sprite Sprite(string name) => new Sprite { name = name };

    /// <summary>A box trigger on the road, named as the script that reacts to it expects.</summary>
    internal static GameObject Trigger(string name, Transform parent, float x, float z, float width = 6, float depth = 1, string tag = "Untagged")
    {
        var go = Obj(name, parent, x, 0, z);
        go.tag = tag;
        var box = go.AddComponent<Collider>();
        box.isTrigger = true;
        box.size = new Vector3(width, 4, depth);
        return go;
    }

    /// <summary>
    /// Gives every inspector field still empty a blank object named after the field: a hidden
    /// panel under the Canvas for a GameObject, a label, image or button there for UI, and a
    /// plain object for a Transform, Animator or AudioSource.
    /// </summary>
    internal static void FillEmpty(Component component)
    {
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(component) != null) continue;
            object blank = null;
            if (field.FieldType == typeof(GameObject)) blank = Ui(field.Name, false);
            else if (field.FieldType == typeof(Text)) blank = Label(field.Name, field.Name);
            else if (field.FieldType == typeof(Image)) blank = Picture(field.Name);
            else if (field.FieldType == typeof(Transform)) blank = Obj(field.Name).transform;
            else if (field.FieldType == typeof(Animator)) blank = Obj(field.Name).AddComponent<Animator>();
            else if (field.FieldType == typeof(AudioSource)) blank = Obj(field.Name).AddComponent<AudioSource>();
            if (blank != null)
                field.SetValue(component, blank);
        }
    }

    /// <summary>
    /// LanguageController's labels, each under the panel it names, with an ArabicText that is off
    /// until the game turns it on for Arabic.
    /// </summary>
    internal static void Labels(LanguageController language, params (string field, GameObject panel)[] labels)
    {
        language.arabic = new ArabicText[labels.Length];
        for (int i = 0; i < labels.Length; i++)
        {
            Text label = Label(labels[i].field, labels[i].field, true, labels[i].panel?.transform);
            language.arabic[i] = label.gameObject.AddComponent<ArabicText>();
            language.arabic[i].enabled = false;
            typeof(LanguageController).GetField(labels[i].field).SetValue(language, label);
        }
    }
}
