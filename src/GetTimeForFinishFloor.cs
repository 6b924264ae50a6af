/*
 * While IsDetectiveTimeForFinishFloor is set, measures the time between the first and second
 * trigger contacts with a LeftWall or RightWall collider and logs it.
 */
using UnityEngine;

public class GetTimeForFinishFloor : MonoBehaviour
{
    public bool IsDetectiveTimeForFinishFloor;
    int tmp_Count;
    float tmp_Time00;
    float tmp_Time01;

    void Start()
    {
    
    }

    void Update()
    {
    
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (IsDetectiveTimeForFinishFloor)
        {
            if (collision.tag == "LeftWall" || collision.tag == "RightWall")
            {
                tmp_Count++;

                // A first hit at 3.2 s and a second at 4.0 s log 0.8; the count is never reset, so
                // later hits log nothing.
                if (tmp_Count == 1)
                {
                    tmp_Time00 = Time.time;
                }
                if (tmp_Count == 2)
                {
                    tmp_Time01 = Time.time;
                    Debug.Log("这个距离所用的时间是" + (tmp_Time01 - tmp_Time00));
                }
            }
        }
    }
    
}
