/*
 * Bounces sideways between world x = -2 and 2 and fires LaserGame_pref just below itself on random
 * frames. Each hit from a "Laser"-tagged object costs 5 health. The hit scales the
 * Vida_Player_game bar's x to health / 100, reverses direction and destroys the laser. Once health
 * falls below zero the object destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class player_game_script : MonoBehaviour
{
	public float health= 100;
	public int speed= -10;
	public int direccion= -1;
	public GUIText Puntuacion;
	public Transform LaserGame_pref;
	public Transform Vida_Player_game;
	public float firerate= 0.5F;
	public float frameTime;
	public float nextShot;
	public AudioSource audio_source_laser;
	public AudioSource audio_source_exposion;
	
	public AudioClip audio_laser;
	public AudioClip audio_explosion;
	
	public int limite_x;
	public int limite_y;
	
	public player_game_script()
	{
		// Unity overwrites these with serialized inspector values after construction.
		limite_x = 2;
		limite_y = 3;
	}
	
	// Initialization
	public void Start()
	{
	}
	
	// Update
	public void Update()
	{
		if (Input.GetAxis("Fire_Laser") != 0)
		{
		}
		
		// Values run -50 to 49, so a shot spawns about once in 100 frames.
		int fire_roll = Random.Range(-50, 50);
		
		// The shot appears 0.2 units below the object.
		if (fire_roll == 0)
			Instantiate(LaserGame_pref, new Vector3(transform.position.x, transform.position.y - 0.2f, transform.position.z), Quaternion.identity);
		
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
		
		transform.Translate(direccion * Vector3.left * Time.deltaTime, Camera.main.transform);
	}
	
	
	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag.Equals("Laser"))
		{
			// Values run 0 to 8, so a hit spawns an extra laser with a 1 in 9 chance.
			int laser_roll = Random.Range(0, 9);
			
			if (laser_roll == 0)
			{
				Instantiate(LaserGame_pref, transform.position, Quaternion.identity);
				
				
			}
			
			health -= 5;
			
			// At exactly 0 the bar shows 0, but the object survives until the next hit.
			if (health >= 0)
			{
				print(Vida_Player_game.localScale.x);
				Vector3 health_barra = Vida_Player_game.localScale;
				
				// health is a float, so 95 gives a bar scale of 0.95.
				health_barra.x = health / 100;
				
				Vida_Player_game.localScale = health_barra;
				
				print(Vida_Player_game.localScale.x);
			}
			
			if (direccion == -1)
			{
				direccion = 1;
			}
			else
			{
				direccion = -1;
			}
			
			// Starting from 100, the 21st hit takes health to -5 and destroys the object.
			if (health < 0)
			{
				Destroy(gameObject);
				
			}
			
			Destroy(col.gameObject);
		}
	}
	
}
