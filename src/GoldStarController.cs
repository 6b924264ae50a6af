/*
 * When a Ball touches it, adds one gold star and 2 points to GameState, replaces the star with
 * particle and plugTwo effects, and plays a sound. It then removes the objects after delays.
 */
using UnityEngine;

public class GoldStarController : MonoBehaviour
{
    public GameObject goldStar, Partical;

    public SinglePlayASoundController SinglePlayASoundController_Ref;
	public GameObject plugTwo;
    // Use this for initialization
    void Start()
    {
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Ball")
        {
            GameState.GoldStar++; 
			GameState.GameScore += 2;

            Destroy(goldStar);
            Partical.SetActive(true);
			plugTwo.SetActive(true);
            Destroy(this.gameObject, 5f);
			Destroy(plugTwo, 1f);
            // The object lives 5 more seconds for its particles, so the collider is turned off to
            // keep another Ball contact from counting again.
            GetComponent<CircleCollider2D>().enabled = false;
            SinglePlayASoundController_Ref.GetGoldSound();
        }
    }

}
