// Plays the Unity scene's and host's part: lays out the scene in code and runs the frames.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scene
{
    public static void Load()
    {
        GameObject.scene.Clear();
        // enemy and pew are prefabs. They never enter the scene, so they get no Start or Update,
        // and they are only copied by Instantiate.
        var enemy = new GameObject("enemy_collide", Script<enemy_script>("time_to_move", 1f), new Collider2D());
        var pew = new GameObject("pew", new pew_script(), new Collider2D { width = 0.2f, height = 0.2f });
        Place("player", 5, 0, Script<player_script>("Pew_prefab", pew));
        Place("spawner", 0, 5, Script<enemy_spawner>("Enemy_1_prefab", enemy));
        Place("left", -2, 0, new Collider2D { height = 20 });
        Place("right", 12, 0, new Collider2D { height = 20 });
        Place("top", 0, 8, new Collider2D { width = 30 });
    }

    /// <summary>
    /// The field is looked up as a non-public instance field. If no field of that name exists,
    /// GetField gives null and SetValue then throws.
    /// </summary>
    static T Script<T>(string field, object value) where T : new()
    {
        var script = new T();
        typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
        return script;
    }

    static void Place(string tag, float x, float y, Component component) =>
        GameObject.Instantiate(new GameObject(tag, component), new Vector3(x, y, 0), Quaternion.identity);

    public static void Main()
    {
        Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.ToLower().Split();
            // Each input line is one frame. Any key whose name appears as a word in the line, in
            // any case, is held; "d space" presses D and Space, and an empty line presses none.
            Input.keys = Enum.GetValues<KeyCode>().Where(key => words.Contains(key.ToString().ToLower())).ToHashSet();
            GameObject.Step(0.5f);
            // After each frame, one line lists every object in the scene as tag:x,y.
            Console.WriteLine(string.Join(" ", GameObject.scene.Select(o => $"{o.tag}:{o.transform.position.x},{o.transform.position.y}")));
        }
    }
}
