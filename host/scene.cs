using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does the part of Unity's scene and Inspector: a GameObject for every public GameObject field of
// box_script, each a quad with a renderer; box_script on the box; the faces named and parented as
// the code looks for them; a blank texture for every public texture field, plain styles and skin.
// Flags such as TRIAL_VERSION and TEST_VERSION keep the values that the code gives them.
public static class scene
{
    private static readonly string[] faces = { "front", "back", "top", "left", "right" };

    public static box_script build(string data_path)
    {
        Engine.reset();
        Application.dataPath = data_path;
        FieldInfo[] fields = typeof(box_script).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        var objects = fields.Where(f => f.FieldType == typeof(GameObject)).ToDictionary(f => f.Name, f => quad(f.Name));
        foreach (string face in faces)
        {
            objects["__box_" + face + "_obj"].name = "box_" + face;
            objects["__box_" + face + "_obj"].transform.parent = objects["__box_obj"].transform;
            objects["__box_roof_" + face + "_obj"].name = "dach_" + face;
            objects["__box_roof_" + face + "_obj"].transform.parent = objects["__box_roof_obj"].transform;
        }
        foreach (var o in objects.Where(o => o.Key.StartsWith("__pattern_text_")))
            o.Value.transform.parent = objects["__pattern_texts_obj"].transform;
        foreach (var o in objects.Where(o => o.Key.StartsWith("__pattern_stuff_") && o.Key != "__pattern_stuff_obj"))
            o.Value.transform.parent = objects["__pattern_stuff_obj"].transform;
        foreach (var o in objects.Where(o => o.Key.StartsWith("__box_pattern_overlap_") && o.Key != "__box_pattern_overlap_obj"))
            o.Value.transform.parent = objects["__box_pattern_overlap_obj"].transform;
        objects["__designer_text_obj"].AddComponent<TextMesh>();
        objects["__box_obj"].AddComponent<drag_object>();
        quad("Drehteller");
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<mouse_orbit>();

        var box = objects["__box_obj"].AddComponent<box_script>();
        foreach (FieldInfo f in fields)
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(box, objects[f.Name]);
            else if (typeof(Texture).IsAssignableFrom(f.FieldType)) f.SetValue(box, new Texture2D(64, 64) { name = f.Name });
            else if (f.FieldType == typeof(GUIStyle)) f.SetValue(box, new GUIStyle());
            else if (f.FieldType == typeof(GUISkin)) f.SetValue(box, new GUISkin());
        }
        box.__main_cam = (Camera)camera.GetComponent(typeof(Camera));
        box._capture_script = camera.AddComponent<MegaGrab>();
        return box;
    }

    private static GameObject quad(string name)
    {
        var o = new GameObject(name);
        Mesh mesh = o.AddComponent<MeshFilter>().mesh;
        mesh.vertices = new[] { new Vector3(-0.5f, -0.5f, 0), new Vector3(0.5f, -0.5f, 0), new Vector3(-0.5f, 0.5f, 0), new Vector3(0.5f, 0.5f, 0) };
        mesh.uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
        o.AddComponent<Renderer>();
        return o;
    }
}
