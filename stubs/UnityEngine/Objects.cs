// Stand-in for Unity's UnityEngine: objects, components, transforms, renderers, meshes and textures.
// Not Unity's code: only the members that box_script calls, written from its calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Conversion to bool here tests only for null, while Unity's conversion also gives false for
    /// an object that has been destroyed.
    /// </summary>
    public class Object
    {
        public string name = string.Empty;

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            AddComponent(typeof(Transform));
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

        /// <summary>
        /// Any registered object with that name is found here, in creation order, whereas Unity's
        /// Find returns only active objects and reads a name containing slashes as a path.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name);
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c));
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            var found = components.Where(c => type.IsInstanceOfType(c)).ToList();
            foreach (Transform child in transform.children)
                found.AddRange(child.gameObject.GetComponentsInChildren(type));
            return found.ToArray();
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                Engine.behaviours.Add(behaviour);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public Renderer renderer { get { return gameObject.renderer; } }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.start_coroutine(routine);
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine)
        {
            return Engine.start_coroutine(routine);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invoke(this, methodName, time);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    // The stand-in does not rotate or scale children: position is the parent's position plus localPosition.
    public class Transform : Component
    {
        private Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Quaternion localRotation
        {
            get { return Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); }
            set { localEulerAngles = value.eulerAngles; }
        }

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }

        public Transform parent
        {
            get { return _parent; }
            // Setting the parent keeps localPosition here, so the world position shifts with the
            // new parent, while Unity's parent setter keeps the world position and changes the
            // local one.
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
            }
        }

        /// <summary>
        /// The angles are added to the Euler angles and reduced with %, which keeps negative
        /// results (-30 stays -30); Unity rotates about the object's own axes and reports angles
        /// from 0 to 360.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Vector3 e = localEulerAngles + new Vector3(xAngle, yAngle, zAngle);
            localEulerAngles = new Vector3(e.x % 360, e.y % 360, e.z % 360);
        }
    }

    public class Material
    {
        public Texture mainTexture;
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Mesh : Object
    {
        private Vector3[] _vertices = new Vector3[0];
        private Vector2[] _uv = new Vector2[0];

        public Vector3[] vertices
        {
            get { return (Vector3[])_vertices.Clone(); }
            set { _vertices = (Vector3[])value.Clone(); }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])_uv.Clone(); }
            set { _uv = (Vector2[])value.Clone(); }
        }

        /// <summary>
        /// Empty in this stub, which leaves the mesh unchanged, whereas Unity computes the mesh's
        /// normals.
        /// </summary>
        public void RecalculateNormals()
        {
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }

    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5;

        /// <summary>
        /// Takes the first camera on any registered object, while Unity's Camera.main returns the
        /// first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get { return (Camera)Engine.objects.Select(o => o.GetComponent(typeof(Camera))).FirstOrDefault(c => c != null); }
        }
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // A texture from the bytes of a PNG or JPEG file, sized from its header; null for other bytes.
        internal static Texture2D from_image_bytes(byte[] b)
        {
            if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                return new Texture2D(big_endian(b, 16, 4), big_endian(b, 20, 4));
            if (b.Length < 4 || b[0] != 0xFF || b[1] != 0xD8)
                return null;
            for (int i = 2; i + 9 < b.Length; )
            {
                if (b[i] != 0xFF) return null;
                int marker = b[i + 1];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    return new Texture2D(big_endian(b, i + 7, 2), big_endian(b, i + 5, 2));
                i += 2 + big_endian(b, i + 2, 2);
            }
            return null;
        }

        private static int big_endian(byte[] b, int at, int count)
        {
            int value = 0;
            for (int i = 0; i < count; i++) value = (value << 8) | b[at + i];
            return value;
        }
    }
}
