using UnityEngine;
using DG.Tweening;

public class FirstStairMovement : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        // Pops up to local y 10 at 0.2 s over 0.1 s, then from 1.4 s settles back to the local
        // origin over 1 s.
        Invoke("MoveToTopPos", 0.2f);
        Invoke("GoingDown", 1.4f);

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void MoveToTopPos()
    {
        this.gameObject.transform.DOLocalMove(new Vector3(0,10,0),0.1f);//弹出位置
    }
    public void GoingDown()
    {
        this.gameObject.transform.DOLocalMove(new Vector3(0, -0, 0),1f);//初始放置
    }
}
