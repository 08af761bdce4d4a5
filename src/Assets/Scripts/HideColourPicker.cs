using UnityEngine;

public class HideColourPicker : MonoBehaviour
{
    public GameObject otherTeam;
    public GameObject startButton;
    /// <summary>
    /// Undoes ShowColourPicker.onClickMove; both must toggle the same objects in opposite ways.
    /// </summary>
    public void onClickMove(GameObject ColourPickerContainer)
    {
        //Hides the ColourPicker
        ColourPickerContainer.SetActive(false);
        //Shows the rest of the input form
        otherTeam.SetActive(true);
        startButton.SetActive(true);

    }
}
