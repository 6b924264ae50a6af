/*
 * Holds eight stair pattern arrays filled in the inspector and hands one out at random. Callers
 * get an array chosen with equal odds from pattern00ForLv00 to pattern07ForLv00.
 */
using UnityEngine;

public class StairPatternLv00A1Controller : MonoBehaviour {

	public GameObject[] pattern00ForLv00;  
	public GameObject[] pattern01ForLv00; 

	public GameObject[] pattern02ForLv00;  
	public GameObject[] pattern03ForLv00;  

	public GameObject[] pattern04ForLv00;  
	public GameObject[] pattern05ForLv00; 

	public GameObject[] pattern06ForLv00;  
	public GameObject[] pattern07ForLv00; 

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public GameObject[] GetARandomPatternArray()
	{
		GameObject[] retGameObject ;

		// Range(0,8) on ints yields 0 to 7, one value per case, so each array has a one-in-eight
		// chance.
		int randomInt = UnityEngine.Random.Range(0,8);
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
		case(6):
			retGameObject = this.pattern06ForLv00;
			break;
		case (7):
			retGameObject = this.pattern07ForLv00;
			break;
		default :
			retGameObject = null;
				break;

		}
		// Returns the field's array itself, so changes made by the caller affect the stored
		// pattern.
		return retGameObject;
	}
}
