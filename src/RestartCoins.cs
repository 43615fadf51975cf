/*
 * Sets the score points on the SaveData of the object tagged "Save" to zero when restartcoins is
 * called. No Save call follows here.
 */
using UnityEngine;

public class RestartCoins : MonoBehaviour
{

    private SaveData saveData;
    private GameObject saveDataObj;

    // Use this for initialization
    void Start()
    {
        saveDataObj = GameObject.FindGameObjectWithTag("Save");
        saveData = saveDataObj.GetComponent<SaveData>();
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void restartcoins()
    {

        saveData.ScorePointsINT = 0;

    }

}
