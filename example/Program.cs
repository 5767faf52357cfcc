// Plays the Unity engine's part: builds the scene, runs the frames and delivers laser hits.
using UnityEngine;

new GameObject("Main Camera").AddComponent<Camera>();
var laser = new GameObject("LaserGame") { tag = "Laser" };
// Inactive objects get no Start or Update from Time.Frame and are not found by tag; copies made by
// Instantiate start active.
laser.SetActive(false);
laser.AddComponent<DeadTime>().deadTime = 2;
var prefab = new GameObject("Player_Game");
prefab.SetActive(false);
var ship = prefab.AddComponent<player_game_script>();
ship.LaserGame_pref = laser.transform;
ship.Vida_Player_game = new GameObject("Vida_Player_game").transform;
var mothership = new GameObject("Enemy").AddComponent<enemy_invencible_script>();
mothership.LaserGame_pref = laser.transform;
mothership.Player_Game = prefab.transform;
mothership.transform.position = new Vector3(0, 4, 0);
// From here ship is the active copy, which received Awake, while the prefab stays inactive.
ship = Object.Instantiate(ship, new Vector3(0, 0, 0), Quaternion.identity);
for (int frame = 1; frame <= 720; frame++)
{
	Time.Frame();
	// Every 30 frames, half a second at 1/60 s per frame, each target is hit by a fresh laser copy
	// placed at its position.
	if (frame % 30 == 0)
	{
		// False once the ship has been destroyed and dropped from the scene.
		if (ship)
			ship.OnCollisionEnter(Hit(ship));
		mothership.OnCollisionEnter(Hit(mothership));
	}
	// Prints at frames 45, 105, 165 and so on, once per second.
	if (frame % 60 == 45)
		System.Console.WriteLine($"{Time.time:F2} s: health {ship.health}, bar {ship.Vida_Player_game.localScale.x}, x {ship.transform.position.x:F2}, mothership x {mothership.transform.position.x:F2}");
}

Collision Hit(MonoBehaviour target) => new Collision { gameObject = Object.Instantiate(laser, target.transform.position, Quaternion.identity) };
