/*
 * Stores ten inspector-assigned stair pattern arrays and returns one chosen at random. The draw
 * covers only part of the switch, so the result comes from a fixed subset of these fields.
 */
using UnityEngine;

public class StairsPatternLv01Controller : MonoBehaviour {
	public GameObject[] pattern00ForLv00;

	public GameObject[] pattern04ForLv00;
	
	public GameObject[] pattern08ForLv00;
	
	public GameObject[] pattern09ForLv00;
	
	public GameObject[] pattern10ForLv00;
	
	public GameObject[] pattern11ForLv00;
	
	public GameObject[] pattern12ForLv00;
	
	public GameObject[] pattern13ForLv00;
	
	public GameObject[] pattern14ForLv00;
	
	public GameObject[] pattern15ForLv00;

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public GameObject[] GetARandomPatternArray()
	{
		GameObject[] retGameObject ;
		
		// Integer Range(2,10) yields 2 to 9, so the result is one of pattern08ForLv00 through
		// pattern15ForLv00, each with a one-in-eight chance.
		int randomInt = UnityEngine.Random.Range(2,10);
		switch (randomInt)
		{
			case(0):
				retGameObject = this.pattern00ForLv00;
				break;
			case(1):
				retGameObject = this.pattern04ForLv00;
				break;
			// Case numbers do not match field numbers: case 2 returns pattern08ForLv00 and case 9
			// returns pattern15ForLv00.
			case(2):
				retGameObject = this.pattern08ForLv00;
				break;
			case (3):
				retGameObject = this.pattern09ForLv00;
				break;
			case(4):
				retGameObject = this.pattern10ForLv00;
				break;
			case(5):
				retGameObject = this.pattern11ForLv00;
				break;
			case(6):
				retGameObject = this.pattern12ForLv00;
				break;
			case (7):
				retGameObject = this.pattern13ForLv00;
				break;
			case (8):
				retGameObject = this.pattern14ForLv00;
				break;
			case (9):
				retGameObject = this.pattern15ForLv00;
				break;
			default :
				retGameObject = null;
				break;
		}
		return retGameObject;
	}

}
