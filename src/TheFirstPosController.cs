/*
 * Starts this piece falling through its TrigerController once the ball leaves its trigger.
 */
using UnityEngine;

//第一支位置的状态机
public class TheFirstPosController : MonoBehaviour {

	void OnTriggerExit2D(Collider2D collision)
	{
		if(collision.gameObject.tag == "Ball")
		{
			this.gameObject.GetComponent<TrigerController>().SetGoingDown();
		}
	}
}
