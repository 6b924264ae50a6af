using UnityEngine;


public class AllLevelCollection : MonoBehaviour
{
    public int[,] LevelOneBaseModel;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private int[,] GetLevelArrayForNextLevel()
    {
        
        return null;
    }

}
