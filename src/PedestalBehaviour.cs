/*
 * Spawns one Box prefab two units above the pedestal, at z 5.
 */
using UnityEngine;
[System.Serializable]
public class PedestalBehaviour : MonoBehaviour
{
	public Rigidbody Box;
	public virtual void Start()
	{
		Instantiate(Box, new Vector3(transform.position.x, transform.position.y + 2, 5), Quaternion.identity);
	}

	public virtual void Update()
	{
	}
}
