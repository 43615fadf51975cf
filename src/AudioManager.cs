/*
 * Holds the game's sound effect sources and the level music. On Start it plays the music only when
 * the saved music option on the "SavesGame" object is on. Other scripts reach it through the
 * static Instance, which is set first in Start, and pass one of its sources to reproduceSound.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

    public AudioSource buttom_in;
    public AudioSource buttom_out;
    public AudioSource short_sword;
    public AudioSource shield;
    public AudioSource long_sword;
    public AudioSource axe;
    public AudioSource coin;
    public AudioSource spectre_death;
    public AudioSource santa_death;
    public AudioSource level_music;

    private GameObject saveData_go;

    /// <summary>
    /// This class is used to centralize the sounds of the game, it detects all the sounds
    /// and calls the sounds where they are called
    /// </summary>
    /// 
    public static AudioManager Instance { get; set; }

	// Use this for initialization



	void Start ()
    {

        Instance = this;

        saveData_go = GameObject.Find("SavesGame");

        SaveData saveData = saveData_go.GetComponent<SaveData>();
        
        if (saveData.OptionsMusicBOOL)
        {
           Debug.Log("se reproduce");
           reproduceSound(level_music);
        }
       
        
		
	}

    public void reproduceSound(AudioSource sound_to_play)
    {

        // AudioSource.Play restarts a source that is already playing from its beginning.
        sound_to_play.Play(); 

    }

    public void stopMusic()
    {
        level_music.Stop();
    }
}
