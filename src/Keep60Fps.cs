using UnityEngine;

public class Keep60Fps : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        // Asks for 60 fps. Mobile platforms otherwise tend to run at a lower default rate.
        Application.targetFrameRate = 60;

    }

    // Update is called once per frame
    void Update ()
    {
    }
}
