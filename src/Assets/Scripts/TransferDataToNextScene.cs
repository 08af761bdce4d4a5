using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TransferDataToNextScene : MonoBehaviour
{
    public GameObject Team1;
    public GameObject Team2;
    public GameObject Colour1;
    public GameObject Colour2;
    // On click of any of the buttons on the next scene
    public void LaunchNextScene()
    {
        // Save the game state and load the next scene
        SavePreferences();
        // Saving happens first so the scene at build index 1 can read the values in Start.
        SceneManager.LoadScene(1);
    }
    private void SavePreferences()
    {
        //Get team names from input field
        string team1 = Team1.GetComponent<Text>().text;
        string team2 = Team2.GetComponent<Text>().text;
        // Colours come from the swatch materials, so whatever the picker last applied is what gets
        // saved.
        Color color1 = Colour1.GetComponent<Renderer>().material.GetColor("_Color");
        Color color2 = Colour2.GetComponent<Renderer>().material.GetColor("_Color");
        // Empty names fall back to defaults, so stored team names are never blank.
        if (team1 == "")
            team1 = "Team 1";
        if (team2 == "")
            team2 = "Team 2";
        
        PlayerPrefs.SetString("Team1", team1);
        PlayerPrefs.SetString("Team2", team2);
        PlayerPrefsX.SetColor("Colour1", color1);
        PlayerPrefsX.SetColor("Colour2", color2);
        // Reads the values back to log what was actually stored.
        Debug.Log("Stored Team Names: " + PlayerPrefs.GetString("Team1") + ", " + PlayerPrefs.GetString("Team2"));
        Debug.Log("Stored Colours: " + PlayerPrefsX.GetColor("Colour1") + ", " + PlayerPrefsX.GetColor("Colour2"));
    }
}
