using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Returns to the menu from the game scene when the Android back key is released.
/// </summary>
public class voltaMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The Android back key is reported as Escape; the platform check keeps the Escape key on
        // other platforms from leaving the scene.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
        {
            // Needs a scene named "Menu" in the build settings.
            SceneManager.LoadScene("Menu");
            return;
        }
    }
}
