using UnityEngine;
using UnityEngine.SceneManagement;

public class AllButtonController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Restarts by reloading scene 0, which rebuilds every object in it.
    /// </summary>
    public void RestartButton()
    {
        SceneManager.LoadScene(0);
    }

    public void RemoveAdsButton()
    { 
    }

    /// <summary>
    /// Declining the continue switches the game to GameOverPause.
    /// </summary>
    public void NoContinuneButton()
    {
        GameController.GameStateEnum = GameState.GameStateEnum.GameOverPause;
    }

  
}
