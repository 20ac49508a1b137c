/*
 * Loads the scene named by the caller, or quits the application, for UI buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonManager : MonoBehaviour
{
   public void StartButton(string newGameLevel)
    {
        SceneManager.LoadScene(newGameLevel);
    }

    public void QuitButton()
    {
        Application.Quit();
    }
}
