// Sustituto sencillo del motor Unity, que no se reconstruye: solo los miembros que llaman src/ y
// el arranque (Program.cs), que hace la parte del motor. Sin física, dibujo ni sonido.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copia el objeto con sus componentes en la escena, en el lugar dado
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            GameObject copia = new GameObject(original.gameObject.name) { tag = original.gameObject.tag };
            copia.componentes = original.gameObject.componentes.Select(c => (Component)c.MemberwiseClone()).ToList();
            copia.componentes.ForEach(c => c.gameObject = copia);
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            return (T)copia.componentes[original.gameObject.componentes.IndexOf(original)];
        }

        /// <summary>
        /// Removes the object from the scene at once, whereas Unity's Destroy takes effect only
        /// after the current frame's updates.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.escena.Remove(obj);
    }

    public class GameObject : Object
    {
        public static List<GameObject> escena = new(); // los objetos vivos
        public List<Component> componentes = new();
        public string tag = "Untagged";
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            escena.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            componentes.Add(c);
            return c;
        }

        // Llama al método de ese nombre en cada script del objeto, como el motor
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in componentes.ToList())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A component without the method is skipped silently, whereas Unity's SendMessage
                // by default logs an error when no component receives it.
                m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public void Translate(Vector3 translation) => position = position + translation;
    }

    public class MonoBehaviour : Component
    {
        static List<(MonoBehaviour dueño, IEnumerator rutina, float hora)> corrutinas = new();

        // Corre la rutina hasta su próxima espera
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // Every yield must be a WaitForSeconds, whereas Unity also accepts null and other
                // yield instructions.
                corrutinas.Add((this, routine, Time.time + ((WaitForSeconds)routine.Current).segundos));
            }
        }

        public void StopAllCoroutines() => corrutinas.RemoveAll(c => c.dueño == this);

        // Reanuda las rutinas cuya espera ya pasó, si su objeto sigue vivo
        public static void ReanudarCorrutinas()
        {
            foreach (var c in corrutinas.Where(c => c.hora <= Time.time).ToList())
            {
                if (corrutinas.Remove(c) && GameObject.escena.Contains(c.dueño.gameObject))
                {
                    c.dueño.StartCoroutine(c.rutina);
                }
            }
        }
    }

    public class WaitForSeconds
    {
        public float segundos;
        public WaitForSeconds(float seconds) => segundos = seconds;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1);
        public static Vector3 right => new Vector3(1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a) => a * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b + -a) * System.Math.Clamp(t, 0f, 1f);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public static class Mathf
    {
        public static float Abs(float f) => System.Math.Abs(f);
    }

    // El arranque pone el tiempo y la entrada de cada cuadro
    public static class Time
    {
        public static float time, deltaTime;
    }

    public static class Input
    {
        public static float horizontal;
        public static HashSet<KeyCode> pulsadas = new(), antes = new();
        /// <summary>
        /// The axis name is ignored, and the value comes unsmoothed from the launcher.
        /// </summary>
        public static float GetAxis(string axisName) => horizontal;
        public static bool GetKey(KeyCode key) => pulsadas.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pulsadas.Contains(key) && !antes.Contains(key);
        public static bool GetKeyUp(KeyCode key) => antes.Contains(key) && !pulsadas.Contains(key);
    }

    public enum KeyCode { Space, UpArrow }
    public enum ForceMode2D { Force, Impulse }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
        /// <summary>
        /// Draws nothing, unlike Unity, which shows the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public class Animator : Component
    {
        public Dictionary<string, object> parametros = new();
        public void SetFloat(string name, float value) => parametros[name] = value;
        public void SetBool(string name, bool value) => parametros[name] = value;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        /// <summary>
        /// The mode is ignored and the force is added straight to the velocity, whereas Unity
        /// scales it by mass and, in Force mode, by time as well.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
    }

    public class AudioSource : Component
    {
        public int reproducciones;
        public void Play() => reproducciones++;
    }

    public class Renderer : Component { public Material material = new(); }
    public class Material { public Vector2 mainTextureOffset; }
    public class SpriteRenderer : Renderer { public bool flipX; }
    public class Collider2D : Component { }
    // Sirve también de Collider2D, para que el arranque mande uno solo a cada mensaje
    public class Collision2D : Collider2D { }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    // El arranque carga la escena pedida al final del cuadro
    public static class SceneManager
    {
        public static string escenaPendiente;
        public static void LoadScene(string sceneName) => escenaPendiente = sceneName;
    }
}
