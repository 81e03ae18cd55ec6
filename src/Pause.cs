using UnityEngine;

public class Pause : MonoBehaviour
{
    public void Continue()
    {
        Time.timeScale = 1;
    }

    public void newGame()
    {
        // Time.timeScale and AudioListener.volume persist across scene loads, so a paused, muted game
        // must resume before the reload or the new scene starts frozen and silent.
        Time.timeScale = 1;
        AudioListener.volume = 1;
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
