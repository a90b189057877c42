/*
 * Activates the level object picked on the select screen, turning the 1-based SelectedLevel into
 * an array index.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

    public GameObject[] LevelList;
    void Start () {
        InitLevel();
        


    }
    void InitLevel()
    {
       int ActiveLevel = LevelController.SelectedLevel - 1;
        LevelList[ActiveLevel].SetActive(true);
        print("Level no: " + ActiveLevel);
    }
    
}
