using UnityEngine;

public class DeathBoundaryReporter : MonoBehaviour
{
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Ball")
        {
            Debug.Log("玩家死亡了");
            GameState.IsDead = true;
            // Heavier gravity pulls the dead ball down fast.
            collision.gameObject.GetComponent<Rigidbody2D>().gravityScale = 5;
        }
    }
}
