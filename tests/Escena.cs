using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Los scripts comparten campos estaticos: las pruebas corren de a una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Cada prueba empieza en una escena vacia, con los boleanos estaticos en false, como al dar Play.
public abstract class Escena
{
    /// <summary>
    /// Clears Host first, then every public static bool in the scripts' assembly. Statics of other
    /// types keep values from earlier tests, so a test that reads one sets it first.
    /// </summary>
    protected Escena()
    {
        Host.Reset();
        foreach (var f in typeof(sonidoCamara).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public)))
            if (f.FieldType == typeof(bool)) f.SetValue(null, false);
        // puntos is not a bool, so the loop above skips it and it is zeroed by hand.
        VidasYPuntosPara1Nivel.puntos = 0;
    }

    /// <summary>
    /// With radio at 0 no collider is added, so the object cannot be touched by anything.
    /// </summary>
    protected static T Poner<T>(string tag = "Untagged", float x = 0, float y = 0, float z = 0, float radio = 0) where T : Component, new()
    {
        var g = new GameObject(typeof(T).Name) { tag = tag };
        g.transform.position = new Vector3(x, y, z);
        if (radio > 0) g.AddComponent<SphereCollider>().radius = radio;
        return g.AddComponent<T>();
    }

    protected static GameObject Objeto(string tag, float z, float radio = 1)
    {
        var g = new GameObject(tag) { tag = tag };
        g.transform.position = new Vector3(0, 0, z);
        g.AddComponent<SphereCollider>().radius = radio;
        return g;
    }

    // Hacia donde mira en el plano horizontal, en grados (0 = +z, 90 = +x).
    protected static float Rumbo(Component c)
    {
        var f = c.transform.rotation * new Vector3(0, 0, 1);
        // Worked example: facing +x gives Atan2(1, 0) = 90 degrees.
        return System.MathF.Atan2(f.x, f.z) * 180 / System.MathF.PI;
    }

    protected static Texture Tex(string nombre) => new Texture(nombre, 100, 60);

    // Como el inspector: cada textura en blanco con el nombre de su campo, cada objeto una plantilla.
    protected static T Armar<T>(T script) where T : Component
    {
        // Textures are always replaced and named after their field, so Dibujo finds a button by
        // field name. GameObject fields get a template only while still null, so one set before
        // Armar is kept.
        foreach (var f in typeof(T).GetFields())
            if (f.FieldType == typeof(Texture)) f.SetValue(script, Tex(f.Name));
            else if (f.FieldType == typeof(GameObject) && f.GetValue(script) == null) f.SetValue(script, Host.Template(f.Name));
        return script;
    }

    /// <summary>
    /// Takes the latest drawing with that text. Null when nothing matches, so Tocar then throws.
    /// </summary>
    protected static Host.Drawn Dibujo(string texto) => Host.gui.LastOrDefault(d => d.text == texto);

    protected static void Tocar(string texto, bool mantener = false)
    {
        var r = Dibujo(texto).rect;
        if (mantener) Host.Hold(r.x + r.width / 2, r.y + r.height / 2);
        else Host.Touch(r.x + r.width / 2, r.y + r.height / 2);
    }

    protected static int Cuantos(string nombre) => Host.scene.Count(g => g.name == nombre);
}
