/*
 * Clears any stair occupying this object's spot and, at start, re-enables the ghost movable wall
 * if one is assigned. An object tagged Stair that touches its trigger is deactivated, and that
 * stair's movable wall, if it has one, is told to reposition for revive. When the ball leaves, the
 * sibling TrigerController makes this piece fall.
 */
using UnityEngine;

public class TheFirsPosPrefabController : MonoBehaviour {
	public GameObject theDestroyGhostMovAbleWall;
	private bool isMoveToNextPosition = true;

	public Vector3 GhostMovableWallOldPos;

	// Use this for initialization
	void Start () {
		if(this.theDestroyGhostMovAbleWall != null)
		{
			theDestroyGhostMovAbleWall.GetComponent<MoveAbleWallController>().OnMeshRenderAndCollider();
		}
	}

	private void OnTriggerExit2D(Collider2D collision)
	{
		if(collision.gameObject.tag == "Ball")
		{
			this.gameObject.GetComponent<TrigerController>().SetGoingDown();
		}
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.tag =="Stair")
		{
			Debug.Log("如果在所在地有人占了位置 那么销毁这个占了位置的楼梯");
			collision.gameObject.SetActive(false);

			if(collision.gameObject.GetComponent<StairController>().isIncludeAMovableWall)
			{
				GameObject theMoveableWall = collision.gameObject.GetComponent<StairController>().MoveAbleWall;
				theMoveableWall.GetComponent<MoveAbleWallController>().MoveToNextPosOrNotForRevive();
			}
		}
	}
}
