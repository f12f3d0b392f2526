// Stands in for the Unity engine: objects, components and transforms of the running scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, whose Object overloads == so that a destroyed object compares equal to null,
    /// this stub keeps plain reference equality, so a destroyed object stays non-null.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        // A copy of a GameObject with its components and children, placed at the position in the running scene.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject can be copied here, while Unity also instantiates components;
            // unlike Unity, which adds "(Clone)" to the copy's name, this stub keeps the original
            // name.
            GameObject go = (GameObject)(Object)original;
            GameObject copy = go.Copy(position - go.transform.position, null);
            copy.transform.rotation = rotation;
            return (T)(Object)copy;
        }

        // The object and its children leave the scene.
        public static void Destroy(Object obj)
        {
            // Takes only GameObjects and removes them at once, whereas Unity's Destroy also takes
            // components and delays the destruction until after the current Update loop.
            Engine.Remove((GameObject)obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Live<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true;
        internal bool inScene = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            Engine.objects.Add(this);
        }

        // Inactive, destroyed or prefab objects, and the children of inactive ones, get no calls and meet nothing.
        public bool activeInHierarchy
        {
            get { return inScene && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity calls Awake and OnEnable on the new component of an active object right away;
            // this stub calls neither.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // The object's own and its children's.
        public T[] GetComponentsInChildren<T>()
        {
            return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
        }

        public static GameObject Find(string name)
        {
            return Engine.Live<GameObject>().FirstOrDefault(go => go.name == name);
        }

        // Null where no active object has the tag.
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        // Active objects only.
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Live<GameObject>().Where(go => go.tag == tag).ToArray();
        }

        internal GameObject Copy(Vector3 shift, Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.active = active;
            copy.transform.position = transform.position + shift;
            copy.transform.rotation = transform.rotation;
            copy.transform.parent = parent;
            foreach (Component component in components)
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Copy(shift, copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component Clone()
        {
            MonoBehaviour clone = (MonoBehaviour)base.Clone();
            clone.started = false;
            return clone;
        }
    }

    public class Transform : Component
    {
        Vector3 place;
        Transform up;
        internal List<Transform> children = new List<Transform>();
        public Quaternion rotation;

        // Moving an object moves its children with it.
        public Vector3 position
        {
            get { return place; }
            set
            {
                Vector3 shift = value - place;
                place = value;
                foreach (Transform child in children)
                {
                    child.position = child.position + shift;
                }
            }
        }

        public Transform parent
        {
            get { return up; }
            set
            {
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
            }
        }

        public void Translate(float x, float y, float z)
        {
            position = position + new Vector3(x, y, z);
        }
    }
}
