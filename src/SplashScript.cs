using UnityEngine;

/// <summary>
/// Shows the splash screen, then opens the main menu.
/// </summary>
public class SplashScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The delay is in seconds. The name passed here must match the method name.
        Invoke("nextScene", 3);
	}
	
	// Update is called once per frame
	void Update () {
        
    }
    void nextScene()
    {
        // The scene name has to match the one in build settings exactly.
        UnityEngine.SceneManagement.SceneManager.LoadScene("MainManu");
    }
}
