using UnityEngine;
using DG.Tweening;
public class BcParticalController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Tweens to world Y 2.92 over one second, once at start.
        gameObject.transform.DOMoveY(2.92f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
