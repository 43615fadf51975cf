/*
 * Drives the menu's circle fade and switches which menu panel is visible. Each C_ method stores
 * the panel to hide in In and the panel to show in Out. FadeAnim then raises the animator's "Fade"
 * flag and clears it one second later. FadeTransition, which performs the swap with the last
 * stored pair, is public and is not called from this class. The remaining public methods record a
 * scene name or open external pages.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeCircle : MonoBehaviour {

    public Animator Circle;

    public GameObject Main;
    public GameObject Levels;
    public GameObject Info;
    public GameObject Options;
    public GameObject Shop;
    public GameObject Survival;
    public GameObject Loading;

    //Redes
    private const string FACEBOOK_URL = "https://www.facebook.com/examplestudio";
    private const string INSTAGRAM_URL = "https://www.instagram.com/examplestudio";
    private const string WEB_URL = "http://www.studio.example";
    private const string TWITTER_URL = "https://www.twitter.com/examplestudio";

    GameObject In;
    GameObject Out;
    string SceneName;

    void Start () {

        // This replaces any Animator assigned in the Inspector with the one on this object.
        Circle = GetComponent<Animator>();

        Loading.SetActive(false);

    }

    public void C_Main_Levels()
    {

        In = Main;
        Out = Levels;

        FadeAnim();

    }

    public void C_Levels_Main()
    {

        In = Levels;
        Out = Main;

        FadeAnim();

    }

    public void C_Main_Info()
    {

        In = Main;
        Out = Info;

        FadeAnim();

    }

    public void C_Info_Main()
    {

        In = Info;
        Out = Main;

        FadeAnim();

    }

    public void C_Main_Options()
    {

        In = Main;
        Out = Options;

        FadeAnim();

    }

    public void C_Options_Main()
    {

        In = Options;
        Out = Main;

        FadeAnim();
    }

    public void C_Main_Shop()
    {

        In = Main;
        Out = Shop;

        FadeAnim();
    }

    public void C_Shop_Main()
    {

        In = Shop;
        Out = Main;

        FadeAnim();
    }

    public void C_Main_Survival()
    {

        In = Main;
        Out = Survival;

        FadeAnim();
    }

    public void SceneLoad(string scene)
    {
        SceneName = scene;
    }

    public void FadeTransition()
    {
        // In and Out are null until a C_ method has run, so calling this first throws.
        In.SetActive(false);
        Out.SetActive(true);
    }

    public void StoryLevelButtons()
    {
        // This plays the fade without changing In or Out, so a later FadeTransition repeats the
        // previous pair.
        FadeAnim();
    }

    public void FaceBookURL()
    {
        Application.OpenURL(FACEBOOK_URL);
    }

    public void ScubaPag()
    {
        Application.OpenURL(WEB_URL);
    }

    public void Twitter()
    {
        Application.OpenURL(TWITTER_URL);
    }

    public void insta()
    {
        Application.OpenURL(INSTAGRAM_URL);
    }

    public void FadeAnim()
    {
        Circle.SetBool("Fade", true);
        // Each call starts its own timer, so a second fade begun within a second is cut short when
        // the first timer clears the flag. The wait runs on scaled time, so at a time scale of 0
        // the flag stays set.
        StartCoroutine(StopAnim());
    }

    IEnumerator StopAnim()
    {
        yield return new WaitForSeconds(1);
        Circle.SetBool("Fade", false);
    }
}
