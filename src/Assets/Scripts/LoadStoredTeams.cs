/*
 * Reads the two team names and colours saved under the Team1/Team2 and Colour1/Colour2 keys and
 * shows them, writing each name into a Text component and each colour onto a background's
 * material.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadStoredTeams : MonoBehaviour
{

    public GameObject Team1;
    public GameObject Team2;
    public GameObject Background1;
    public GameObject Background2;

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("Whoop");
        //Get team names
        Team1.GetComponent<Text>().text = PlayerPrefs.GetString("Team1");
        Team2.GetComponent<Text>().text = PlayerPrefs.GetString("Team2");
        //Get colours
        Color color1 = PlayerPrefsX.GetColor("Colour1");
        Color color2 = PlayerPrefsX.GetColor("Colour2");
        Debug.Log("Colours " + color1 + " " + color2);
        // Team1's colour goes on Background1 and Team2's on Background2, and each needs a
        // Renderer.
        Background1.GetComponent<Renderer>().material.SetColor("_Color", color1);
        Background2.GetComponent<Renderer>().material.SetColor("_Color", color2);
    }
}
