// El arranque: hace la parte del motor. Arma las escenas en código, como el inspector de Unity,
// corre los cuadros y lee los comandos del jugador por la entrada estándar.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Juego
{
    /// <summary>
    /// Name last passed to Construir, shown in the status line as escena.
    /// </summary>
    static string escena;
    /// <summary>
    /// Objects that have already been sent Start. HashSet.Add returns true only the first time, so
    /// each object is started once per build.
    /// </summary>
    static HashSet<GameObject> iniciados = new();
    /// <summary>
    /// Pairs joined by "toca" and not yet split by "deja"; each pair gets OnTriggerStay2D every
    /// frame. A List keeps duplicates, so touching the same pair twice sends Stay twice per frame.
    /// </summary>
    static List<(GameObject a, GameObject b)> contactos = new();

    public static void Main()
    {
        Construir("Juego");
        // Reads until end of input, where ReadLine gives null, and prints one status or error line
        // per command.
        for (string linea; (linea = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Ejecutar(linea));
        }
    }

    /// <summary>
    /// Searches only live objects, so prefabs and destroyed objects give null, but inactive objects
    /// are still found. When names repeat, as with several Bala copies, the first one in creation
    /// order wins.
    /// </summary>
    public static GameObject Buscar(string nombre) => GameObject.escena.FirstOrDefault(o => o.name == nombre);

    static GameObject Objeto(string nombre, float x = 0, float y = 0, string tag = "Untagged")
    {
        // The stub GameObject constructor adds the new object to the live scene, which is why
        // prefabs must be removed afterwards.
        GameObject o = new GameObject(nombre) { tag = tag };
        o.transform.position = new Vector3(x, y);
        return o;
    }

    // Arma la escena de nuevo
    public static void Construir(string nombre)
    {
        escena = nombre;
        GameObject.escena.Clear();
        // Cleared so the rebuilt objects get Start in the next frame and contacts from the old
        // scene do not carry over.
        iniciados.Clear();
        contactos.Clear();
        Transform carne = Objeto("Carne").transform, bala = Objeto("Bala", tag: "bala").transform;
        // Carne and Bala were added by their constructors. Removing them keeps them out of frames
        // and the status line, while Instantiate puts live copies back.
        GameObject.escena.Clear(); // los prefabs quedan fuera de la escena

        // Interfaz
        GameObject ui = Objeto("UI"), gameover = Objeto("PanelGameOver");
        ControlVidas controlVidas = ui.AddComponent<ControlVidas>();
        controlVidas.vidas = new[] { Objeto("Vida0"), Objeto("Vida1"), Objeto("Vida2") };
        controlVidas.gameover = gameover;
        ui.AddComponent<ControlGameOver>().gameover = gameover;
        ui.AddComponent<Inicio>().inicio = Objeto("PanelInicio");
        Text puntos = Objeto("Puntos").AddComponent<Text>();
        puntos.text = "0";

        // Conejo y arma
        GameObject conejo = Objeto("Personaje", tag: "Player"), arma = Objeto("Arma", 0.6f);
        ControlPersonaje personaje = conejo.AddComponent<ControlPersonaje>();
        personaje.controlPersonaje = conejo;
        personaje.anguloDeGiro = 10;
        personaje.velocidadMovimientoConejo = 5;
        personaje.Valorsalto = 8;
        personaje.anim = conejo.AddComponent<Animator>();
        personaje.spriteRenderer = conejo.AddComponent<SpriteRenderer>();
        personaje.arma = arma;
        conejo.AddComponent<Rigidbody2D>();
        conejo.AddComponent<AudioSource>();
        conejo.AddComponent<ControlSalto>().controlPersonajeScript = personaje;
        conejo.AddComponent<ControlVidaPersonaje>().controlvida = controlVidas;
        conejo.AddComponent<ControlPuntos>().puntos = puntos;
        ControlAnimacion animacion = conejo.AddComponent<ControlAnimacion>();
        ControlArma controlArma = arma.AddComponent<ControlArma>();
        arma.AddComponent<AudioSource>();
        animacion.anim = personaje.anim;
        animacion.controlArmaScript = controlArma;
        controlArma.ControlAnimacionScript = animacion;
        controlArma.enemigoMuerto = carne;

        // Cámara y fondo
        GameObject camara = Objeto("Camara"), fondo = Objeto("Fondo");
        camara.transform.position = new Vector3(0, 0, -10);
        camara.AddComponent<ControlCamara>().setTarget(conejo.transform);
        fondo.AddComponent<Renderer>();
        fondo.AddComponent<ControlFondo>();

        // The boss scene reuses the interface, rabbit and camera built above. Instead of ground,
        // food, enemies and doors, it gets a boss at x=10 and a wall at x=-5.
        if (nombre == "PeleaJefe")
        {
            Objeto("Jefe", 10, tag: "Enemigo").AddComponent<AtaqueJefe>().bala = bala;
            Objeto("Muro", -5).AddComponent<ControlBalas>();
            return;
        }
        Objeto("Suelo", 0, -1, "suelo");
        Objeto("Suelo2", 10, -1, "suelo");
        Objeto("Comida1", 3, tag: "comida");
        Objeto("Comida2", 6, tag: "comida");
        Objeto("Enemigo1", 8, tag: "Enemigo");
        Objeto("Enemigo2", 12, tag: "Enemigo");
        GameObject muerte = Objeto("PanelMuerte");
        // Inactive from the start, so it gets no Start or Update and is left out of the status
        // panels until something activates it.
        muerte.SetActive(false);
        Objeto("ZonaMuerte", 0, -10).AddComponent<ControlMuerte>().muerteCaida = muerte;
        Objeto("PuertaJefe", 20).AddComponent<IniciarJefe>();
    }

    /// <summary>
    /// Inactive objects stay in the scene but receive no frame messages and are not counted as
    /// lives or panels.
    /// </summary>
    static List<GameObject> Activos() => GameObject.escena.Where(o => o.activeSelf).ToList();

    // Cada uno de los dos recibe el mensaje con el otro
    static void Avisar(GameObject a, GameObject b, string mensaje)
    {
        // Each side gets a fresh Collision2D naming the other. The stub also lets it serve as the
        // Collider2D argument of trigger messages.
        a.SendMessage(mensaje, new Collision2D { gameObject = b });
        b.SendMessage(mensaje, new Collision2D { gameObject = a });
    }

    // N cuadros en el orden del motor, con el eje y las teclas dados
    static void Cuadros(int n, float eje, params KeyCode[] teclas)
    {
        for (int i = 0; i < n; i++)
        {
            // Fixed step: 10 frames add 0.20 to Time.time.
            Time.deltaTime = 0.02f;
            Time.time += Time.deltaTime;
            // Keeping the previous frame's keys makes GetKeyDown true only on the first frame of a
            // hold, so "ataca 2" plays the weapon sound once.
            Input.antes = Input.pulsadas;
            Input.pulsadas = new HashSet<KeyCode>(teclas);
            Input.horizontal = eje;
            // Objects created during the previous frame are started here, before their first
            // FixedUpdate.
            Activos().Where(iniciados.Add).ToList().ForEach(o => o.SendMessage("Start"));
            Activos().ForEach(o => o.SendMessage("FixedUpdate"));
            // Pairs with a destroyed member are dropped, so eaten food or a killed enemy gets no
            // more Stay messages.
            contactos.RemoveAll(c => !GameObject.escena.Contains(c.a) || !GameObject.escena.Contains(c.b));
            contactos.ToList().ForEach(c => Avisar(c.a, c.b, "OnTriggerStay2D"));
            // Activos is evaluated again for each phase, so an object destroyed or deactivated in
            // an earlier phase misses the later ones.
            Activos().ForEach(o => o.SendMessage("Update"));
            MonoBehaviour.ReanudarCorrutinas();
            // A scene requested during the frame is built only at its end. If more frames were
            // asked for, the rest run in the new scene.
            if (SceneManager.escenaPendiente != null)
            {
                Construir(SceneManager.escenaPendiente);
                SceneManager.escenaPendiente = null;
            }
        }
    }

    // Corre un comando y devuelve la línea de estado
    public static string Ejecutar(string linea)
    {
        // Two empty strings are appended so p[1] and p[2] exist for one-word commands. A missing
        // or non-numeric second word therefore gives n=1, and zero or a negative number runs no
        // frames.
        string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries).Append("").Append("").ToArray();
        int n = int.TryParse(p[1], out int valor) ? valor : 1;
        // Looked up for every command, but only toca and deja use them.
        GameObject a = Buscar(p[1]), b = Buscar(p[2]);
        switch (p[0])
        {
            case "derecha": Cuadros(n, 1); break;
            case "izquierda": Cuadros(n, -1); break;
            case "espera": Cuadros(n, 0); break;
            case "salta": // suelta la tecla en un cuadro sin paso de física, luego corre uno entero
                // With UpArrow held in the last frame and nothing held now, GetKeyUp(UpArrow) is
                // true in this one Update pass while time stands still. The following frame then
                // sees the key as simply not held.
                Input.antes = new HashSet<KeyCode> { KeyCode.UpArrow };
                Input.pulsadas = new();
                Activos().ForEach(o => o.SendMessage("Update"));
                Cuadros(1, 0);
                break;
            case "ataca": Cuadros(n, 0, KeyCode.Space); break;
            case "iniciar": Buscar("UI").GetComponent<Inicio>().iniciarJuego(); Cuadros(1, 0); break;
            // If the call asks SceneManager for a scene, the extra frame builds it before the
            // status is read.
            case "reiniciar": Buscar("UI").GetComponent<ControlVidas>().ReiniciarJuego(); Cuadros(1, 0); break;
            case "toca" when a != null && b != null:
                // Both the collision and the trigger Enter are sent, so scripts of either kind
                // react to the same touch.
                Avisar(a, b, "OnCollisionEnter2D");
                Avisar(a, b, "OnTriggerEnter2D");
                contactos.Add((a, b));
                Cuadros(1, 0);
                break;
            case "deja" when a != null && b != null:
                Avisar(a, b, "OnCollisionExit2D");
                // Removes the pair in both orders and every duplicate of it; only the collision
                // Exit is sent.
                contactos.RemoveAll(c => c == (a, b) || c == (b, a));
                Cuadros(1, 0);
                break;
            // Reached only when one of the names was not found, and no frame runs.
            case "toca":
            case "deja": return "objeto desconocido: " + linea;
            default: return "comando desconocido: " + linea;
        }
        return Estado();
    }

    static string Estado()
    {
        // Invariant culture keeps '.' as the decimal mark in the numbers below.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        GameObject conejo = Buscar("Personaje");
        Vector3 c = conejo.transform.position, camara = Buscar("Camara").transform.position;
        string Nombres(IEnumerable<GameObject> objetos) => string.Join(",", objetos.Select(o => o.name));
        // Personaje, Camara, Arma, Puntos and Fondo must be live, and both scenes build them.
        // objetos lists every object in creation order, inactive ones included.
        return $"t={Time.time:0.00} escena={escena} conejo=({c.x:0.00},{c.y:0.00}) giro={conejo.transform.rotation.eulerAngles.z:0} " +
            $"flipX={conejo.GetComponent<SpriteRenderer>().flipX} velocidad={conejo.GetComponent<Animator>().parametros.GetValueOrDefault("velocidad", 0f)} " +
            $"salto={conejo.GetComponent<Rigidbody2D>().velocity.y:0.00} sonidos={conejo.GetComponent<AudioSource>().reproducciones}/{Buscar("Arma").GetComponent<AudioSource>().reproducciones} " +
            $"arma={Buscar("Arma").transform.position.x:0.00} puntos={Buscar("Puntos").GetComponent<Text>().text} vidas={Activos().Count(o => o.name.StartsWith("Vida"))} " +
            $"paneles={Nombres(Activos().Where(o => o.name.StartsWith("Panel")))} camara=({camara.x:0.00},{camara.y:0.00},{camara.z:0.00}) " +
            $"fondo={Buscar("Fondo").GetComponent<Renderer>().material.mainTextureOffset.x:0.00} objetos={Nombres(GameObject.escena)}";
    }
}
