/*
 * Plays the fail sound when a Ball-tagged object first enters this trigger; Start resets the guard
 * flag.
 */
using UnityEngine;

public class DectiveDeathForPlayer : MonoBehaviour
{

    public SinglePlayASoundController SinglePlayASoundController_Ref;
    /// <summary>
    /// Because the flag is static, all instances share it: once one sound plays, every such trigger
    /// stays silent until a Start runs again.
    /// </summary>
    public static bool playOnceDeathSound = true;

    // Start is called before the first frame update
    void Start()
    {
        playOnceDeathSound = true;
    }


    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Ball") {

            if (playOnceDeathSound) {
                SinglePlayASoundController_Ref.PlayFailSound(); 
            }
            
            playOnceDeathSound = false;
        }
    }
}
