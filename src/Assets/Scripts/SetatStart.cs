using UnityEngine;
using UnityEngine.UI;

public class SetatStart : MonoBehaviour
{
    public GameObject Colour1;
    public GameObject Colour2;
    private GameObject SwitchObject1;
    public InputField Team1;
    public InputField Team2;
    private InputField SwitchObject2;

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
            SwitchObject1 = Colour1;
        else
            SwitchObject1 = Colour2;
        SwitchObject1.GetComponent<ColorPickerTester>().AssignColor(color);
    }

    private void SetName(int teamNumber)
    {
        if (teamNumber == 1)
            SwitchObject2 = Team1;
        else
            SwitchObject2 = Team2;
        SwitchObject2.text = PlayerPrefs.GetString("Team" + teamNumber);
    }
}
