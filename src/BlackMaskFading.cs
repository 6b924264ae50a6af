using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class BlackMaskFading : MonoBehaviour
{
    public GameObject TouchToGO;


    // Start is called before the first frame update
    void Start()
    {
        // Waits 3 seconds, fades over 3 more, then shows the touch prompt: about 6 seconds in all.
        Invoke("GoFade", 3f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GoFade() {
        gameObject.GetComponent<Image>().DOFade(0, 3).OnComplete(OffMySelf);
    }

    public void OffMySelf() {
        gameObject.SetActive(false);
        TouchToGO.SetActive(true);
    }
}
