// The scene table, in place of the game's scenes: for each build index, the objects that carry the
// scripts, with the tag, position, parent and hidden state that the scripts rely on. Every other scene thing
// that a script's field holds gets an object named after the field, one per name in a scene, so the
// scripts that name the same field share it; a field that names another script's scene thing
// otherwise is joined to that object. Each object carries an Animator and the component that the
// field needs. Sprites are blank placeholders named after their field.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.Register(0, MainMenuScene);
        Engine.Register(1, ForestScene);
        Engine.Register(2, ActOneScene);
        Engine.Register(3, ActTwoScene);
        Engine.Register(4, CreditsScene);
    }

    static void MainMenuScene()
    {
        Put<MainMenu>();
        ustawienia settings = Put<ustawienia>();
        Put<discordManager>();
        Put<fpscounter>("framespersecond");
        Join(settings, "menu", "menu_glowne");
        WireAll();
        Control<Slider>("volumeslider").value = 1f;
        Control<Slider>("camerafov").value = 60f;
        Control<Slider>("volumeslider").onValueChanged = settings.ZmienGlosnosc;
        Control<Slider>("camerafov").onValueChanged = settings.ChangeFov;
        Control<TMP_Dropdown>("jakosctekstur").onValueChanged = settings.jakoscteksturzmien;
        Control<TMP_Dropdown>("antilesing").onValueChanged = settings.zmienjakoscmodeli;
        Control<TMP_Dropdown>("jakosccieni").onValueChanged = settings.ChangeShadowQuality;
        Control<TMP_Dropdown>("rozdzielczosc").onValueChanged = settings.ApplyResolution;
        Control<Toggle>("fullscreen").onValueChanged = settings.Fullscreen;
        Control<Toggle>("fps").onValueChanged = settings.ApplyFpsVisibility;
        Hide("wczytywanie", "minius", "ostrzezenie", "Ustawienia", "framespersecond");
    }

    static void ForestScene()
    {
        Put<mened>();
        Put<menupauzy>();
        Put<menedzerlas>();
        Put<ArabActivator>();
        Put<discordManager>();
        chodzenie player = Put<chodzenie>("gracz");
        player.gameObject.tag = "Player";
        player.gameObject.AddComponent<CharacterController>();
        Obj("playerCamera").transform.parent = player.transform;
        Obj("playerCamera").transform.position = new Vector3(0f, 1.6f, 0f);
        latarka flashlight = Put<latarka>();
        flashlight.goFollow = Obj("playerCamera");
        flashlight.transform.position = new Vector3(0.3f, 1.4f, 0.3f);
        Join(Put<arab>("arrab"), "kamera_gracz", "playerCamera");
        arabpodązanie chase = Put<arabpodązanie>("arrab");
        chase.arab = chase.gameObject.AddComponent<NavMeshAgent>();
        chase.gracz = player.transform;
        chase.transform.position = new Vector3(0f, 0f, 20f);
        Put<fpscounter>("fpscounter");
        WireAll();
        Hide("gracz", "arrab", "fpscounter", "dialog", "hptexture", "Light", "loadingObject", "wczytaj", "menu", "menu2");
    }

    static void ActOneScene()
    {
        Put<RouletteGame>();
        Join(Put<menupauzy2>(), "menugry", "wybor");
        Put<discordManager>();
        Put<strzelaniewaraba>("arab");
        Obj("collidere").AddComponent<Rigidbody>();
        WireAll();
        Hide("dialogbox", "menustrzelania", "statystyki", "magazyn", "wybor", "piorun1", "piorun2", "piorun3", "okejka",
            "blackout2", "wczytywanie", "akt", "deathscreen", "dialogdwa", "smierc", "pradzenie", "pistolet",
            "loadingObject", "menu", "menu2");
    }

    static void ActTwoScene()
    {
        Put<RouletteDuel>();
        Join(Put<menupauzy3>(), "menustrzelania", "Ui");
        Put<discordManager>();
        Obj("rigidbodyrewolwer").AddComponent<Rigidbody>();
        Obj("rigidbodyrewolwer2").AddComponent<Rigidbody>();
        WireAll();
        Hide("gracz2", "dialogbox", "grcz", "panell", "deathscreen", "krew", "akt", "Ui", "telefon", "rewolwer",
            "loadingObject", "menu", "menu2");
    }

    static void CreditsScene()
    {
        Put<credits>();
        Put<discordManager>();
        WireAll();
        Hide("tekst", "koniec", "creditsy");
    }

    /// <summary>Puts a script that no scene holds on a new object, wired like the scene's own.</summary>
    public static MonoBehaviour Add(string typeName)
    {
        Type type = typeof(MainMenu).Assembly.GetType(typeName);
        if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type))
            return null;
        var script = (MonoBehaviour)Obj(typeName).AddComponent(type);
        Wire(script);
        return script;
    }

    public static GameObject Find(string name)
    {
        foreach (GameObject o in Engine.Objects)
            if (o.name == name)
                return o;
        return null;
    }

    static GameObject Obj(string name)
    {
        GameObject o = Find(name);
        if (o == null)
        {
            o = new GameObject(name);
            o.AddComponent<Animator>();
        }
        return o;
    }

    static T Put<T>(string objectName = null) where T : MonoBehaviour => Obj(objectName ?? typeof(T).Name).AddComponent<T>();

    static T Control<T>(string name) where T : Component => Obj(name).GetComponent<T>();

    static void Hide(params string[] names)
    {
        foreach (string name in names)
            Obj(name).SetActive(false);
    }

    /// <summary>Fills a script's field with the scene thing that another script names otherwise.</summary>
    static void Join(MonoBehaviour script, string field, string objectName) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, Obj(objectName));

    static void WireAll()
    {
        foreach (GameObject o in new List<GameObject>(Engine.Objects))
            foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>())
                Wire(script);
    }

    /// <summary>Fills each empty inspector field (public or [SerializeField]) that holds a scene thing.</summary>
    static void Wire(MonoBehaviour script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(script) != null)
                continue;
            Type t = f.FieldType;
            if (t == typeof(Sprite))
                f.SetValue(script, new Sprite { name = f.Name });
            else if (t == typeof(GameObject))
                f.SetValue(script, Obj(f.Name));
            else if (t == typeof(Transform))
                f.SetValue(script, Obj(f.Name).transform);
            else if (typeof(Component).IsAssignableFrom(t))
                f.SetValue(script, Obj(f.Name).GetComponent(t) ?? Obj(f.Name).AddComponent(t));
        }
    }
}
