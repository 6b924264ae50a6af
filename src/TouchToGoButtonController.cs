/*
 * Swaps this button out for the jump button when TouchToGo is invoked.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchToGoButtonController : MonoBehaviour {

	public GameObject TouchToJumpButton;

	public void TouchToGo()
	{
		TouchToJumpButton.SetActive(true);
		this.gameObject.SetActive(false);
	}
}
