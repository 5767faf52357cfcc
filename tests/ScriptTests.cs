/*
 * Unit tests that drive the game scripts through the engine stub: each test builds inactive
 * prefabs, spawns an active copy with Instantiate or adds a script to a live object, advances
 * Time.Frame a set number of frames, and asserts on positions, health bar scale and whether
 * objects still exist. All tests share the static scene list and clock, so objects from earlier
 * tests stay alive and time keeps running; distinct heights and tags such as Drop50 keep each
 * test's assertions apart.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
	public ScriptTests()
	{
		// Adds the camera only once, since the scene list outlives each test.
		if (!Camera.main)
			new GameObject("Main Camera").AddComponent<Camera>();
	}

	static GameObject Prefab(string tag)
	{
		var prefab = new GameObject(tag) { tag = tag };
		prefab.SetActive(false);
		return prefab;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Time.Frame();
	}

	/// <summary>
	/// Each call leaves an active object at y 0 in the scene, which later lookups by tag can see.
	/// </summary>
	static Collision Hit(string tag = "Laser") => new Collision { gameObject = new GameObject("hit") { tag = tag } };

	/// <summary>
	/// Matches only active copies at exactly this height, so lasers from other tests and the Hit
	/// objects at y 0 do not count.
	/// </summary>
	static bool Fired(float y) => System.Array.Exists(GameObject.FindGameObjectsWithTag("Laser"), laser => laser.transform.position.y == y);

	static player_game_script Ship(float y)
	{
		var ship = Prefab("Player_Game").AddComponent<player_game_script>();
		ship.LaserGame_pref = Prefab("Laser").transform;
		ship.Vida_Player_game = new GameObject("Vida_Player_game").transform;
		return Object.Instantiate(ship, new Vector3(0, y, 0), Quaternion.identity);
	}

	static enemy_invencible_script Mothership(float y)
	{
		var mothership = new GameObject("Enemy").AddComponent<enemy_invencible_script>();
		mothership.LaserGame_pref = Prefab("Laser").transform;
		mothership.Player_Game = Prefab("Drop" + y).transform;
		mothership.transform.position = new Vector3(0, y, 0);
		return mothership;
	}

	[Fact]
	public void DeadTimeDestroysAfterItsTime()
	{
		var prefab = Prefab("DeadTime");
		prefab.AddComponent<DeadTime>().deadTime = 1;
		var copy = Object.Instantiate(prefab, new Vector3(0, 0, 0), Quaternion.identity);
		// At 1/60 s per frame, 50 frames is about 0.83 s, before the one-second deadTime, and 70
		// frames is about 1.17 s, after it.
		Frames(50);
		Assert.True(copy);
		Frames(20);
		Assert.False(copy);
	}

	[Fact]
	public void MothershipPatrolsAndDrops()
	{
		var mothership = Mothership(50);
		Frames(180);
		Assert.Equal(1, mothership.direccion);
		Assert.InRange(mothership.transform.position.x, 0.95f, 1.1f);
		Frames(3000);
		var drops = GameObject.FindGameObjectsWithTag("Drop50");
		Assert.NotEmpty(drops);
		Assert.All(drops, drop => Assert.True(drop.transform.position.x == 0 && System.Math.Abs(drop.transform.position.y - 48) <= 1));
	}

	[Fact]
	public void MothershipHitOnlyByLasers()
	{
		var mothership = Mothership(60);
		var other = Hit("Untagged");
		mothership.OnCollisionEnter(other);
		var hit = Hit();
		mothership.OnCollisionEnter(hit);
		Assert.Equal(1, mothership.direccion);
		Assert.True(Fired(60));
		Frames(1);
		// Only the laser is expected to be gone one frame later; the untagged object and the
		// mothership remain.
		Assert.True(other.gameObject && mothership);
		Assert.False(hit.gameObject);
	}

	[Fact]
	public void ShipFiresLasers()
	{
		Ship(20);
		Frames(3000);
		Assert.True(Fired(19.8f));
	}

	[Fact]
	public void ShipHitOnlyByLasers()
	{
		var ship = Ship(30);
		var other = Hit("Untagged");
		ship.OnCollisionEnter(other);
		var hit = Hit();
		ship.OnCollisionEnter(hit);
		// One laser hit takes the bar from 1 to 0.95, so twenty hits bring it to 0 while the ship
		// survives, and the twenty-first destroys it.
		Assert.Equal(0.95f, ship.Vida_Player_game.localScale.x);
		Assert.Equal(1, ship.direccion);
		Frames(1);
		Assert.True(other.gameObject);
		Assert.False(hit.gameObject);
		for (int i = 0; i < 19; i++)
			ship.OnCollisionEnter(Hit());
		Frames(1);
		Assert.True(ship);
		Assert.Equal(0, ship.Vida_Player_game.localScale.x);
		ship.OnCollisionEnter(Hit());
		Frames(1);
		Assert.False(ship);
	}
}
