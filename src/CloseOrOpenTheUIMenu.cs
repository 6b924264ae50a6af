using UnityEngine;
using DG.Tweening;
public class CloseOrOpenTheUIMenu : MonoBehaviour
{

    public GameObject TargetObject;//设置目标对象
    public bool isOpen = true;//初始化物体打开


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// isOpen fixes the direction, so this button always opens or always closes; it never toggles.
    /// </summary>
    public void DoTheActionButton() {
        if (isOpen) {
            TargetObject.SetActive(true);
        } else
        {
            TargetObject.SetActive(false);
        }
        
    }
}
