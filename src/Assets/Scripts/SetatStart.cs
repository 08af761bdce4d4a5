/*
 * Fills the input form at startup with the saved team colours and names, so the previous entries
 * reappear on this scene; each helper picks team 1's fields for number 1 and team 2's for any
 * other number.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetatStart : MonoBehaviour
{
    public GameObject Colour1;
    public GameObject Colour2;
    private GameObject ColourSwatch;
    public InputField Team1;
    public InputField Team2;
    private InputField NameField;

    // Start is called before the first frame update
    void Start()
    {
        SetTeamColour(1);
        SetName(1);
        SetTeamColour(2);
        SetName(2);
    }

    private void SetTeamColour(int teamNumber)
    {
        Color color = PlayerPrefsX.GetColor("Colour" + teamNumber);

        if (teamNumber == 1)
            ColourSwatch = Colour1;
        else
            ColourSwatch = Colour2;
        // Each swatch object needs a ColorPickerTester component to take the colour.
        ColourSwatch.GetComponent<ColorPickerTester>().AssignColor(color);
    }

    private void SetName(int teamNumber)
    {
        if (teamNumber == 1)
            NameField = Team1;
        else
            NameField = Team2;
        // A missing key gives an empty string, leaving the field blank.
        NameField.text = PlayerPrefs.GetString("Team" + teamNumber);
    }
}
