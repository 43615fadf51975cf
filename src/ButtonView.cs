/*
 * Collects the handlers for UI buttons. speedUp and speedDown set their press flags and dispatch
 * speed events on viewDispatcher, which ButtonViewMediator forwards to the application.
 * restartSpeed dispatches the release event. RestartUp and RestartDown clear the flags. The
 * remaining handlers quit the app, reload the active scene or load a scene by name.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine.SceneManagement;
using UnityEngine;

public class ButtonView : View
{
    public bool PressButtonDown;
    public bool PressButtonUp;

    [Inject]
    public IEventDispatcher viewDispatcher { get; set; }

    private void Start()
    {
        // Time.timeScale is global and persists across scene loads, so a reloaded scene would
        // otherwise keep the last speed.
        Time.timeScale = 1f;
    }

    public void speedUp()
    {
        // PressButtonUp stays true until RestartUp is called; restartSpeed does not clear it.
        PressButtonUp = true;
        viewDispatcher.Dispatch(GameEvents.ON_SPEED_UP_BUTTON_PRESSED);
    }

    public void speedDown()
    {
        PressButtonDown = true; 
        viewDispatcher.Dispatch(GameEvents.ON_SPEED_DOWN_BUTTON_PRESSED);
    }

    public void restartSpeed()
    {
        viewDispatcher.Dispatch(GameEvents.ON_BUTTON_RELEASE);
    }
    public void RestartUp()
    {
        PressButtonUp = false;
    }
    public void RestartDown()
    {
        PressButtonDown = false;
    }

    public void exit()
    {        
        Application.Quit();
    }

    public void restart()
    {
        // Reloads whichever scene is currently active, by its build index.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void loadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName, LoadSceneMode.Single);
    }


}
