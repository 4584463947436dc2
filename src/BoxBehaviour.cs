/*
 * Colours a box green once it has dropped more than 0.5 below its start height, and red otherwise.
 * Every 0.1 s it freezes the box if it nears the screen bottom.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class BoxBehaviour : MonoBehaviour
{
	public float InitialY;
	public Material GreenMaterial;
	public Material RedMaterial;
	public bool HasScored;
	public bool IsRed;
	public bool IsGreen;
	public PlayerHUDGUI PlayerScoreScript;
	public virtual void Start()
	{
		HasScored = false;
		IsRed = false;
		IsGreen = false;
		InitialY = transform.position.y;
		PlayerScoreScript = Camera.main.GetComponent("PlayerHUDGUI") as PlayerHUDGUI;
		StartCoroutine(CheckPosition());
	}

	public virtual void Update()
	{
		// E.g. with a start y of 3, y 2.4 turns green and y 2.6 stays red.
		if (transform.position.y + 0.5f < InitialY)
		{
			// The flags stop the material being reassigned every frame.
			if (!(IsGreen))
			{
				renderer.material = GreenMaterial;
				IsRed = false;
				IsGreen = true;
			}
		}
		else
		{
			if (!(IsRed))
			{
				renderer.material = RedMaterial;
				IsRed = true;
				IsGreen = false;
			}
		}
	}

	public virtual IEnumerator CheckPosition()
	{
		while (true)
		{
			// Within one world unit of the bottom edge, the box is made kinematic so it rests.
			if (transform.position.y <= Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).y + 1)
			{
				transform.rotation = Quaternion.identity;
				collider.material = null;
				rigidbody.useGravity = false;
				rigidbody.isKinematic = true;
			}
			yield return new WaitForSeconds(0.1f);
		}
	}
}
