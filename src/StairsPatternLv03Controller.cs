/*
 * Holds eight inspector-assigned stair pattern arrays and returns one of them at random.
 */
using UnityEngine;

public class StairsPatternLv03Controller : MonoBehaviour {

	public GameObject[] pattern00ForLv00;   //0 1

	public GameObject[] pattern01ForLv00;   // 2 3
	
	public GameObject[] pattern02ForLv00;   // 4 5

	public GameObject[] pattern03ForLv00;   // 6 7

	public GameObject[] pattern04ForLv00;   // 8 9

	public GameObject[] pattern05ForLv00;   // 10 11
	
	public GameObject[] pattern06ForLv00;   // 12 13
	
	public GameObject[] pattern07ForLv00;   // 14 15

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public GameObject[] GetARandomPatternArray()
	{
		GameObject[] retGameObject ;
		
		// Integer Range(0,6) yields 0 to 5, so the result is one of pattern00ForLv00 to
		// pattern05ForLv00, each with a one-in-six chance.
		int randomInt = UnityEngine.Random.Range(0,6);
		switch (randomInt)
		{
			case(0):
				retGameObject = this.pattern00ForLv00;
				break;
			case(1):
				retGameObject = this.pattern01ForLv00;
				break;
			case(2):
				retGameObject = this.pattern02ForLv00;
				break;
			case (3):
				retGameObject = this.pattern03ForLv00;
				break;
			case(4):
				retGameObject = this.pattern04ForLv00;
				break;
			case(5):
				retGameObject = this.pattern05ForLv00;
				break;
			default :
				retGameObject = null;
				break;
		}
		// The array returned is the field itself, so callers share it with this component.
		return retGameObject;
	}
}
