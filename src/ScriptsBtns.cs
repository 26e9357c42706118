using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu button handlers, wired to buttons in the scene.
/// </summary>
public class ScriptsBtns : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void AbreJogo()
    {
        // The scene named "main" must be included in the build settings or loading fails.
        SceneManager.LoadScene("main");
    }
}
