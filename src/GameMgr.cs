using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The scene's game state: built with each scene, so its flags and counters start over on a load.
/// </summary>
public class GameMgr : MonoBehaviour
{
    public static GameMgr Instance;

    public GameState GameState;
    public bool menuBack;
    public bool isGetCoins;
    public int tgcount;
    public string garageName;
    public int currentCameraParentIndex;
    public LineCarControl lineCarControl;
    public Transform raceCamera;
    // Camera points 0..3 on the race car.
    public Transform[] cameraParents;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// true runs the game, false stops it.
    /// </summary>
    public void GamePause(bool run)
    {
        Time.timeScale = run ? 1 : 0;
    }

    public void ReStartGame()
    {
        GamePause(true);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void SetCameraParent(int i)
    {
        raceCamera.SetParent(cameraParents[i]);
    }
}
