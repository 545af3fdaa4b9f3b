/*
 * Spawns amount_enemy random enemy prefabs at random spawn points on start. It then spawns one
 * more on any frame where another script raises zombie_ups, and clears that flag.
 */
using UnityEngine;

public class Spawner2 : MonoBehaviour 
{
	public Transform[] spawn_points;
	public GameObject[]enemy_prefabs;
	public float amount_enemy;

	public int i;

	public static bool zombie_ups = false;

	void Start () 
	{
		Spawn ();
	}

	void Update () 
	{
		if (zombie_ups == true) 
		{
			GameObject enemy_prefab = enemy_prefabs [Random.Range (0, enemy_prefabs.Length)];
			Transform spawn_point =spawn_points [Random.Range (0, spawn_points.Length)];

			Instantiate (enemy_prefab, spawn_point.position, spawn_point.rotation);

			zombie_ups = false;
		}
	}


	void Spawn ()
	{
		// amount_enemy is a float, so 2.5 spawns three enemies while i runs 0, 1, 2.
		for (i = 0; i < amount_enemy; i++)
		{
			GameObject enemy_prefab = enemy_prefabs [Random.Range (0, enemy_prefabs.Length)];
			Transform spawn_point =spawn_points [Random.Range (0, spawn_points.Length)];

			Instantiate (enemy_prefab, spawn_point.position, spawn_point.rotation);

		}
	}
}
