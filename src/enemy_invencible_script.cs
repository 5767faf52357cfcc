/*
 * Moves the object side to side along the main camera's left axis. It turns around when it passes
 * world x = -2 or 2. On random frames it spawns Player_Game 1 to 3 units below itself at x 0. When
 * a "Laser"-tagged object hits it, it spawns LaserGame_pref where it stands, may drop Player_Game
 * the same way, reverses direction and destroys the laser.
 */
using UnityEngine;

[System.Serializable]
public class enemy_invencible_script : MonoBehaviour
{
	public int health= 100;
	public int speed= -10;
	public int direccion= -1;
	public Transform LaserGame_pref;
	public Transform Player_Game;
	public float firerate= 0.5F;
	public float frameTime;
	public float nextShot;
	
	// Initialization
	public void Start()
	{
	}
	
	// Update
	public void Update()
	{
		
		// Range with ints excludes 50, so 100 values; drop_roll is 0 about once in 100 frames, making drop
		// rate frame-rate dependent.
		int drop_roll = Random.Range(-50, 50);
		
		// The drop offset below the object is a float from 1 to 3 units.
		float drop_distance = Random.Range(1f, 3f);
		
		if (drop_roll == 0)
		{
			print("AUCH! - FIREEEEE!!");
			// Drops spawn at x 0, not at this object's x.
			Instantiate(Player_Game, new Vector3(0, transform.position.y - drop_distance, transform.position.z), Quaternion.identity);
			
		}
		
		if (Input.GetAxis("Fire_Laser") != 0)
		{
		}
		
		// Past -2, direccion -1 turns -Vector3.left into a rightward step; past 2 the step points
		// left.
		if (transform.position.x < -2)
		{
			direccion = -1;
		}
		else
		{
			if (transform.position.x > 2)
			{
				direccion = 1;
			}
		}
		
		// The step is one unit per second times direccion; speed is not applied.
		transform.Translate(direccion * Vector3.left * Time.deltaTime, Camera.main.transform);
	}
	
	
	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag.Equals("Laser"))
		{
			// Values -15 to 14, so restart_roll is 0 with a 1 in 30 chance.
			int restart_roll = Random.Range(-15, 15);
			print("AUCH! - FIREEEEE!!");
			Instantiate(LaserGame_pref, transform.position, Quaternion.identity);
			
			// Values run -20 to 19, so a hit drops Player_Game with a 1 in 40 chance.
			int drop_roll = Random.Range(-20, 20);
			
			float drop_distance = Random.Range(1f, 3f);
			
			if (drop_roll == 0)
			{
				Instantiate(Player_Game, new Vector3(0, transform.position.y - drop_distance, transform.position.z), Quaternion.identity);
			}
			// Each laser hit flips direction. Update keeps the new direction unless the object is
			// beyond a limit.
			if (direccion == -1)
			{
				direccion = 1;
			}
			else
			{
				direccion = -1;
			}
			if (restart_roll == 0)
			{
				print("----------------------------------------------REEEEESTART!!!!");
				
			}
			
			
			// Removing the laser stops it from colliding again.
			Destroy(col.gameObject);
		}
	}
	
}
