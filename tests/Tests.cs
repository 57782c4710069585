// One scene: PlayerMan's host flag is static.
using System;
using UnityEngine;

int passed = 0, failed = 0;
void Check(string job, bool ok) { if (ok) passed++; else { failed++; Console.WriteLine("failed: " + job); } }
var scene = GameObject.scene;
int Count(string tag) => scene.FindAll(o => o.activeSelf && o.tag == tag).Count;
// This bare object comes first in the scene, so a lookup by the Player tag finds it and not the
// real player.
new GameObject { tag = "Player" };
var player = Host.Scene();
// scene[1] is the object holding LandscapeMan, as Host.Scene makes it first.
scene[1].transform.position.Z = 9;
var man = player.GetComponent<PlayerMan>();
var t = player.transform;
var material = player.GetComponent<MeshRenderer>().material;

Host.Frame("");
Check("landscape", Count("Wall") == 10 && Count("Rock") == 10 && Count("Pebble") == 145 && scene[^1].transform.position.Z == 98);
Check("start", t.rotation.y == 45 && man.pebbles == 100 && man.enabled && material.color == Color.cyan);

Host.Frame("wd");
// With rotateSpeed 90 the turn goes from 45 to 46.8, and the player must sit 0.1 along the new
// forward from the origin, not from the (1,1,1) Host.Scene gave it.
Check("steering", t.rotation.y == 45 + man.rotateSpeed * Time.deltaTime && t.position == t.forward * (man.moveSpeed * Time.deltaTime));

Host.Frame(" ");
var shot = scene[^1];
Host.Frame("");
bool fired = man.pebbles == 99 && shot.GetComponent<Rigidbody>().velocity.X > 0;
for (int i = 0; i < 100; i++) Host.Frame("");
man.pebbles = 0;
Host.Frame(" ");
Check("shooting", fired && !scene.Contains(shot) && man.pebbles == 0);

var pebble = GameObject.FindGameObjectWithTag("Pebble");
// No physics runs, so pickups and hits are sent as messages by hand.
player.SendMessage("OnTriggerEnter", new Collider { gameObject = pebble });
Host.Frame("");
Check("picking up", man.pebbles == 1 && !scene.Contains(pebble));

player.SendMessage("OnTriggerEnter", new Collider { gameObject = new GameObject { tag = "end" } });
Check("the end", material.color == Color.yellow && man.text.enabled);

Host.Frame(" ");
shot = scene[^1];
shot.SendMessage("OnCollisionEnter", new Collision { gameObject = player });
Host.Frame("");
Check("being hit", !scene.Contains(shot) && !scene.Contains(player));

Console.WriteLine($"{passed} passed, {failed} failed");
// The failure count is the exit code.
return failed;
