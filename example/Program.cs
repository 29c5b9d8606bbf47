/*
 * Builds a scene of player, zombie, door and a point at x -10, and drives it from standard input.
 * Main saves the two command-line numbers, builds the scene, then hands each line to Step, which
 * moves the player, may damage the zombie, runs one half-second frame and prints a status line.
 * Recorded ad calls print last. The static fields keep the current objects for Step and the tests.
 */
using System;
using UnityEngine;

public class Program {
	public static GameObject player, door;
	public static atack zombie;

	public static void Scene() {
		Engine.scene.Clear();
		player = new GameObject("Player");
		player.AddComponent<ADmob>();
		player.AddComponent<load_game>();
		GameObject body = new GameObject("Zombie");
		body.AddComponent<NavMeshAgent>();
		body.AddComponent<Animator>();
		body.AddComponent<AudioSource>();
		body.AddComponent<CapsuleCollider>();
		zombie = body.AddComponent<atack>();
		zombie.Point = new GameObject("Point");
		zombie.Point.transform.position = new Vector3(-10, 0, 0);
		zombie.check = true;
		door = new GameObject("Door");
		door.AddComponent<Destroy_door>().dead = door;
	}

	public static string Step(string line) {
		string[] input = line.Split(' ');
		player.transform.position = new Vector3(float.Parse(input[0]), 0, 0);
		if (input.Length > 1)
			zombie.SendMessage("Damage", float.Parse(input[1]), SendMessageOptions.DontRequireReceiver);
		Engine.Frame(0.5f);
		// Animator entries print as [key, value] pairs.
		return string.Format("level {0} door {1} x {2} hp {3} collider {4} {5}", Application.loadedLevel, Engine.scene.Contains(door),
			zombie.transform.position.x, zombie.hp, zombie.GetComponent<CapsuleCollider>() != null, string.Join(" ", zombie.GetComponent<Animator>().values));
	}

	static void Main(string[] args) {
		PlayerPrefs.SetInt("level", int.Parse(args[0]));
		PlayerPrefs.SetInt("dea", int.Parse(args[1]));
		Scene();
		string line;
		while ((line = Console.ReadLine()) != null) Console.WriteLine(Step(line));
		Console.WriteLine(string.Join("\n", AdMobUnityPlugin.calls));
	}
}
