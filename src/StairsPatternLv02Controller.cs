/*
 * Keeps ten inspector-assigned stair pattern arrays and returns one picked uniformly at random.
 * Each case number maps to the field with the same number.
 */
using UnityEngine;

public class StairsPatternLv02Controller : MonoBehaviour {

	public GameObject[] pattern00ForLv00; 
	public GameObject[] pattern01ForLv00; 
	
	
	public GameObject[] pattern02ForLv00; 

	public GameObject[] pattern03ForLv00; 
	
	public GameObject[] pattern04ForLv00; 

	public GameObject[] pattern05ForLv00; 
	
	public GameObject[] pattern06ForLv00; 

	public GameObject[] pattern07ForLv00; 
	
	public GameObject[] pattern08ForLv00; 

	public GameObject[] pattern09ForLv00; 
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public GameObject[] GetARandomPatternArray()
	{
		GameObject[] retGameObject ;
		
		// Range(0,10) on ints gives 0 through 9, so all ten fields can be picked, each with a
		// one-in-ten chance. The caller receives whatever array the inspector holds for that
		// field, empty included.
		int randomInt = UnityEngine.Random.Range(0,10);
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
			case (8):
				retGameObject = this.pattern08ForLv00;
				break;
			case (9):
				retGameObject = this.pattern09ForLv00;
				break;
			default :
				retGameObject = null;
				break;
		}
		// Returns the stored array reference, not a copy.
		return retGameObject;
	}
}
