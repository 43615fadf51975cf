/*
 * Ends the level when any 2D collider enters the trigger. It shows the win image, freezes time,
 * and saves this level number as the saved level.
 */
using UnityEngine;

public class EndLevel : MonoBehaviour
{

    private GameObject canvas;
    public GameObject winImage;
    public int level;


    private SaveData saveData;
    private GameObject saveDataObj;

    // Use this for initialization
    void Start()
    {
        saveDataObj = GameObject.FindGameObjectWithTag("Save");
        saveData = saveDataObj.GetComponent<SaveData>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {

        winImage.SetActive(true);

        Time.timeScale = 0;

        saveData.LevelINT = level;

        saveData.Save();
    }
}
