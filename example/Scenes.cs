/*
 * The game's scenes, built in place of Unity's scene files and art: 0 the menu, 1 the loading
 * screen, 2 the city with the other scripts, each on an object named as the scripts' fields
 * expect. Every public object field still empty is then filled with the scene's object of that
 * name, else with a blank placeholder named after the field (of the field's component type).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the game's three scenes in code and registers their builders with Player under the
/// numbers 0, 1 and 2.
/// </summary>
public static class Scenes
{
    // Fields that name a scene object under another name.
    private static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
    {
        { "garagemenu", "menugarage" }, { "menugarage1", "menugarage" }, { "menugarageobject", "menugarage" },
        { "UI_game", "ui_game" }, { "UI_garage", "ui_garage" },
    };

    // Fields whose placeholder belongs to each object alone, named "object.field".
    private static readonly HashSet<string> ownFields = new HashSet<string>
    {
        "Panel_buy_car", "Panel_buy_car_button_buy", "no_money_object", "buy_car_text", "no_money_text",
        "price_car_text", "buy_now_text", "monetamodel", "crystalmodel", "destroy_effect",
    };

    /// <summary>
    /// Non-component placeholders such as materials or clips, one per name, shared by every field
    /// that asks for that name during one city build.
    /// </summary>
    private static readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();

    public static void Register()
    {
        Player.AddScene(0, () => Obj("play", typeof(play)));
        Player.AddScene(1, () => Obj("loadlevel", typeof(loadlevel)));
        Player.AddScene(2, City);
    }

    private static void City()
    {
        // Cleared so that a rebuilt city gets new assets rather than those of an earlier build.
        assets.Clear();
        // These four objects become prefabs at the end, and their indices are used below: 0 gets
        // its colour, 2 and 3 become the spawner's enemies.
        var prefabs = new[]
        {
            Obj("blackout", typeof(GUITexture), typeof(blackout_display)),
            Obj("ring_sound_destroy", typeof(AudioSource), typeof(money_ring_destroy)),
            Obj("enemy01"),
            Obj("enemy02"),
        };
        // Opaque black, in place of GUITexture's half-transparent grey default.
        prefabs[0].GetComponent<GUITexture>().color = new Color(0f, 0f, 0f, 1f);

        Obj("menugarage", typeof(AudioSource), typeof(menugarage));
        Obj("money", typeof(money));
        Obj("rotator_reclam", typeof(rotator_reclam));
        Obj("reclam_controller", typeof(reclam_controller));
        Obj("InAppManager", typeof(IAP.InAppManager));
        GameObject camera = Obj("camera", typeof(Camera), typeof(AudioSource), typeof(SmoothFollow), typeof(RCCCameraOrbit), typeof(cabina_camera),
            typeof(RCCCamManager), typeof(RCCCarChange), typeof(Layer_Distance), typeof(RCCEnterExitCamera), typeof(RCCCockpit_Camera), typeof(RCCWheel_Camera));
        for (int n = 1; n <= 6; n++)
        {
            // Script finds the per-car type by name, so n = 3 adds car_live03 to car03, which is
            // placed at x = 30.
            GameObject car = Obj("car0" + n, typeof(Collider), typeof(AudioSource), typeof(RCCCarControllerV2), typeof(evacuation), Script("car_live0" + n));
            car.tag = car.name;
            car.transform.position = new Vector3(n * 10f, 0f, 0f);
            // The parent is set before localPosition so the offset is taken in the car's space;
            // because setting the parent keeps the world position, swapping the two steps would
            // leave the cabin elsewhere.
            Transform cabin = Obj("targetcabina0" + n).transform;
            cabin.parent = car.transform;
            cabin.localPosition = new Vector3(0f, 1.2f, 0.3f);
        }
        for (int n = 2; n <= 6; n++)
        {
            // Buy points exist for cars 2 to 6 only, each 30 units along z from its car.
            Obj("buy_car0" + n, typeof(Collider), Script("buy_car0" + n)).transform.position = new Vector3(n * 10f, 0f, 30f);
        }
        for (int n = 1; n <= 3; n++)
        {
            Obj("moneta" + n, typeof(Collider), typeof(moneta)).transform.position = new Vector3(0f, 0f, n * 20f);
        }
        Obj("UI_gameover").SetActive(false);
        Obj("PanelOptions").SetActive(false);
        Obj("zapravka", typeof(Collider)).tag = "zapravka";
        Obj("water", typeof(Collider)).tag = "water";
        Obj("stolb_RB_Destroy", typeof(Collider), typeof(stolb_RB_Destroy));
        Spawner2 spawner = Obj("Spawner2", typeof(Spawner2)).GetComponent<Spawner2>();
        spawner.spawn_points = Enumerable.Range(1, 3).Select(i => Obj("spawn_point" + i).transform).ToArray();
        spawner.spawn_points[1].position = new Vector3(50f, 0f, 100f);
        spawner.spawn_points[2].position = new Vector3(100f, 0f, 100f);
        spawner.enemy_prefabs = new[] { prefabs[2], prefabs[3] };
        foreach (Type script in new[] { typeof(Migalka), typeof(RCCPanelController), typeof(RCCUIDashboardDisplay), typeof(RCCUIController), typeof(RCCNGUIController),
            typeof(RCCReset_Scene), typeof(Miss_check_rotate), typeof(RCCCameraOrbit), typeof(blood), typeof(hit_effect_destroy), typeof(shot_fire_effect) })
        {
            Obj(script.Name, script);
        }
        Obj("ico_lookrotation", typeof(ico_lookrotation)).GetComponent<ico_lookrotation>().target = camera.transform;
        Obj("RCCChildFixedCam", typeof(RCCChildFixedCam)).GetComponent<RCCChildFixedCam>().player = Player.Find("car01").transform;
        GameObject combine = Obj("CombineChildren", typeof(CombineChildren));
        var stone = new Material { name = "stone" };
        for (int i = 0; i < 2; i++)
        {
            GameObject part = Obj("part" + i, typeof(MeshFilter), typeof(MeshRenderer));
            part.transform.parent = combine.transform;
            part.transform.localPosition = new Vector3(i * 2f, 0f, 0f);
            // Each part gets its own triangle mesh, while both share the one stone material.
            part.GetComponent<MeshFilter>().sharedMesh = new Mesh { name = "triangle", vertices = new[] { Vector3.zero, Vector3.up, Vector3.forward }, triangles = new[] { 0, 1, 2 } };
            part.GetComponent<MeshRenderer>().sharedMaterial = stone;
        }

        // The object list is copied before filling, so objects that Placeholder creates are not in
        // it and are not filled themselves.
        foreach (MonoBehaviour behaviour in Player.objects.ToArray().SelectMany(go => go.GetComponents<MonoBehaviour>()))
        {
            Fill(behaviour);
        }
        // Runs after filling, so the prefabs' fields are already filled when MakePrefab receives
        // them.
        foreach (GameObject prefab in prefabs)
        {
            Player.MakePrefab(prefab);
        }
    }

    /// <summary>
    /// Components are added in the order given, with any RequireComponent types added before the
    /// component that needs them.
    /// </summary>
    private static GameObject Obj(string name, params Type[] components)
    {
        var go = new GameObject(name);
        foreach (Type type in components)
        {
            go.AddComponent(type);
        }
        return go;
    }

    /// <summary>
    /// Returns null when the scripts' assembly holds no type of exactly that name.
    /// </summary>
    private static Type Script(string name) { return typeof(menugarage).Assembly.GetType(name); }

    /// <summary>
    /// Only public instance fields of a UnityEngine.Object type that are still empty are filled.
    /// The lookup name is built in order: "evacuator" becomes "evacuation", then listed own fields
    /// and every field of a car controller get the object's name in front, so car02's
    /// FrontLeftWheelTransform asks for "car02.FrontLeftWheelTransform" and each car gets its own
    /// wheels; otherwise an alias such as "garagemenu" maps to "menugarage".
    /// </summary>
    private static void Fill(MonoBehaviour behaviour)
    {
        foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // The null test uses UnityEngine.Object's operator, so a destroyed value also counts
            // as empty.
            if (!typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType) || (UnityEngine.Object)field.GetValue(behaviour) != null) continue;
            string name = field.Name.Replace("evacuator", "evacuation");
            if (ownFields.Contains(name) || behaviour is RCCCarControllerV2) name = behaviour.name + "." + name;
            else if (aliases.ContainsKey(name)) name = aliases[name];
            field.SetValue(behaviour, Placeholder(name, field.FieldType));
        }
    }

    /// <summary>
    /// Types that are neither GameObject nor Component are made once per name with their
    /// parameterless constructor and shared. Otherwise the scene object of that name is used, else
    /// a new empty one; for a component type its existing component is returned, else one is added.
    /// So a field "menugarage1" of type AudioSource resolves through the alias to the AudioSource
    /// already on menugarage.
    /// </summary>
    private static UnityEngine.Object Placeholder(string name, Type type)
    {
        if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
        {
            if (!assets.ContainsKey(name))
            {
                assets[name] = (UnityEngine.Object)Activator.CreateInstance(type);
                assets[name].name = name;
            }
            return assets[name];
        }
        GameObject go = Player.Find(name) ?? new GameObject(name);
        if (type == typeof(GameObject)) return go;
        return go.GetComponent(type) ?? go.AddComponent(type);
    }
}
