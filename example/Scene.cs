// Plays the host's part, as Unity and a scene would: builds the scene, sends Awake, runs frames and
// passes on what the player types and clicks.
using System;
using UnityEngine;

public static class Scene
{
    static readonly GameObject player = new() { tag = "Player" };
    static readonly Collider playerCollider = player.AddComponent<Collider>();

    public static GameObject Load(string name)
    {
        var scene = new GameObject();
        if (name == "login")
        {
            var login = scene.AddComponent<Logincontroller>();
            login.largeur = 220;
            login.hauteur = 130;
        }
        if (name == "scolarite")
        {
            scene.AddComponent<triggg>();
            scene.AddComponent<scolarite>();
        }
        scene.SendMessage("Awake");
        // The scene holds the form off until the player enters the zone.
        scene.GetComponent<scolarite>()?.enabled = false;
        return scene;
    }

    // One action of the player (label=text, click label, enter, leave or nothing), then one frame.
    public static void Frame(GameObject scene, string action)
    {
        if (action == "enter") scene.SendMessage("OnTriggerEnter", playerCollider);
        else if (action == "leave") scene.SendMessage("OnTriggerExit", playerCollider);
        else if (action.StartsWith("click ")) GUI.clicked = action[6..];
        else if (action.Contains('='))
        {
            var typed = action.Split('=', 2);
            GUI.typed[typed[0]] = typed[1];
        }
        scene.SendMessage("OnGUI");
        GUI.typed.Clear();
        GUI.clicked = null;
    }

    static void Main(string[] args)
    {
        Unitymysql.Start();
        var scene = Load(args.Length > 0 ? args[0] : "login");
        for (var line = ""; line != null; line = Console.ReadLine()) Frame(scene, line);
    }
}
