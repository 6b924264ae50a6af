using UnityEngine;

public class BackGroundMovingController : MonoBehaviour
{
    public GameObject Camera;
    public GameObject ball;
    float LastCameraY,GainPos;
    Vector3 OldPos = new Vector3();

    // Start is called before the first frame update
    void Start()
    {
        LastCameraY = Camera.transform.position.y;
        OldPos = gameObject.transform.position;

    }

    // Update is called once per frame
    void Update()
    {

    }


    private void LateUpdate()
    {

        GainPos =LastCameraY - Camera.transform.position.y;          
        // Moves by half the camera's vertical change, in the opposite direction. A camera rising 2
        // units moves the background down 1.
        gameObject.transform.position += new Vector3(0,GainPos*0.5f,0);

        LastCameraY = Camera.transform.position.y;

    }
}
