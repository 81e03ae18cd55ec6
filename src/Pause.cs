using UnityEngine;

public class Pause : MonoBehaviour
{
    public void Continue()
    {
        Time.timeScale = 1;
    }

    public void newGame()
    {
        // Time.timeScale persists across scene loads, so a paused game must resume before the
        // reload or the new scene starts frozen.
        Time.timeScale = 1;
        Application.LoadLevelAsync(Application.loadedLevelName);


    }
    public void gameaa()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game&hl=ru");

    }
    public void exit()
    {
        Application.Quit();
    }
}
