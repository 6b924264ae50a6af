/*
 * Switches a stair piece between standing and falling. SetGoingDown records the movable wall's
 * position on TheFirsPosPrefabController_Ref for ordinary stairs, makes every AllObject collider a
 * trigger, unfreezes the rigidbodies and raises gravity so the piece drops. SetAllTrigerFalse
 * makes the first part solid again and enables this object's box colliders.
 */
using UnityEngine;

public class TrigerController : MonoBehaviour {
	public GameObject[] AllObject;

	public TheFirsPosPrefabController TheFirsPosPrefabController_Ref;

	public bool isSepStairs;
	// Use this for initialization
	void Start () {
	}
	
	public void SetAllTrigerFalse()
	{
		AllObject[0].GetComponent<BoxCollider2D>().isTrigger = false;
		// AllObject[3] is touched only when isSepStairs is set, so other stairs may have fewer
		// than four entries.
		if(isSepStairs)
		{
			AllObject[3].GetComponent<BoxCollider2D>().isTrigger = false;
		}

		this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
		if(isSepStairs)
		{
			BoxCollider2D[] boxColliders = this.gameObject.GetComponents<BoxCollider2D>();
			foreach(BoxCollider2D boxCollider in boxColliders)
			{
				boxCollider.enabled = true;
			}
		}
	}

	public void SetGoingDown()
	{
		// Any exception in this block, for example from a missing StairController, wall or
		// reference, is logged and swallowed so the fall still runs.
		if(this.gameObject.name != "TheFirstPos" && this.gameObject.name != "TheFirstPos Prefab For Revive(Clone)")
		{
			try
			{
				if(this.gameObject.GetComponent<StairController>().isIncludeAMovableWall)
				{
					TheFirsPosPrefabController_Ref.GhostMovableWallOldPos = this.gameObject.GetComponent<StairController>().MoveAbleWall.gameObject.transform.position;
				}
			}
			catch(System.Exception)
			{
				Debug.Log("忽略了一个异常");
			}

		}

		foreach(GameObject f in AllObject)
		{
			f.GetComponent<BoxCollider2D>().isTrigger = true;
		}

		this.gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;

		AllObject[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
		AllObject[0].GetComponent<BoxCollider2D>().isTrigger = true;

		AllObject[0].GetComponent<Rigidbody2D>().gravityScale = 5.0F;
		if(isSepStairs)
		{
			AllObject[3].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
			AllObject[3].GetComponent<BoxCollider2D>().isTrigger = true;
			AllObject[3].GetComponent<Rigidbody2D>().gravityScale = 5.0F;
		}
	}
}
