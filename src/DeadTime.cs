/*
 * Destroys its game object deadTime seconds after the component wakes.
 */
using UnityEngine;

[System.Serializable]
public class DeadTime : MonoBehaviour
{
	public float deadTime;
	
	public void Awake()
	{
		Destroy(gameObject, deadTime);
	}
}
