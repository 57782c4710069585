// Plays the host's part: builds the scene and runs its frames, as Unity would.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Host {
    /// <summary>
    /// Objects that have had Start, so each gets it once, just before its first Update; entries
    /// stay even after the object leaves the scene.
    /// </summary>
    static HashSet<GameObject> started = new();

    /// <summary>
    /// A prefab is inactive, so Frame skips it and tag lookups miss it, yet its constructor still
    /// puts it in the scene list.
    /// </summary>
    static GameObject Prefab(string tag) => new GameObject { tag = tag, activeSelf = false };

    public static GameObject Scene() {
        new GameObject().Add(new LandscapeMan { wall = Prefab("Wall"), rock = Prefab("Rock"), pebble = Prefab("Pebble") });
        new GameObject { tag = "hostT" }.transform.rotation.y = 45;

        var player = new GameObject { tag = "Player" };
        player.transform.position = Vector3.One;
        player.Add(new MeshRenderer());
        player.Add(new PlayerHealth());
        player.Add(new Network { isLocalPlayer = true });
        var man = player.Add(new PlayerMan { isLocalPlayer = true, isClient = true, enabled = false, moveSpeed = 5, rotateSpeed = 90,
            shootSpeed = 500, shootPos = player.transform, text = player.Add(new Canvas { enabled = false }), pebble = Prefab(null) });
        man.pebble.Add(new Rigidbody());
        man.pebble.Add(new WeaponMan());
        for (int i = 0; i < 2; i++) player.transform.children.Add(Prefab(null).transform);
        // Called by hand, as nothing in the networking stub calls it.
        man.OnStartLocalPlayer();
        return player;
    }

    public static void Frame(string keys) {
        Input.keys = keys;
        // FindAll returns a new list, so objects made during Update leave the loop intact and get
        // Start and Update from the next frame on.
        foreach (var o in GameObject.scene.FindAll(o => o.activeSelf)) {
            if (started.Add(o)) o.SendMessage("Start");
            o.SendMessage("Update");
        }
        Time.time += Time.deltaTime;
        // A null destroyAt compares false and stays; Destroy(o) at time 0 sets 0, at or below the
        // new 0.02, so o goes at the end of that frame.
        GameObject.scene.RemoveAll(o => o.destroyAt <= Time.time);
    }

    public static void Main() {
        var player = Scene();
        while (Console.ReadLine() is string keys) {
            Frame(keys);
            var t = player.transform;
            Console.WriteLine($"{t.position:0.##} {t.rotation.y:0.##} {player.GetComponent<PlayerMan>().pebbles}");
        }
    }
}
