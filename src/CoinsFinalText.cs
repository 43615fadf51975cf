/*
 * Hides the "YouWon" object at start and writes the saved coin count into the "Coins_Text_End"
 * text every frame. GameObject.Find returns only active objects, so both must be active when Start
 * runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CoinsFinalText : MonoBehaviour {

    private GameObject CoinsEnd;
    private GameObject YouWon;

    private SaveData saveData;
    private GameObject saveDataObj;

    void Start()
    {
        saveDataObj = GameObject.FindGameObjectWithTag("Save");
        saveData = saveDataObj.GetComponent<SaveData>();

        CoinsEnd = GameObject.Find("Coins_Text_End");
        YouWon = GameObject.Find("YouWon");

        YouWon.SetActive(false);
    }

    void Update()
    {
        CoinsEnd.GetComponent<Text>().text = saveData.CoinsINT.ToString();
    }


}
