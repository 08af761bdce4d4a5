using UnityEngine;

public class ShowColourPicker : MonoBehaviour
{
    public GameObject otherTeam;
    public GameObject startButton;
    /// <summary>
    /// Counterpart of HideColourPicker.onClickMove; both must toggle the same objects in opposite
    /// ways.
    /// </summary>
    public void onClickMove(GameObject ColourPickerContainer)
    {
        //Shows the Colour Picker 
        ColourPickerContainer.SetActive(true);
        //Hides the rest of the input form
        otherTeam.SetActive(false);
        startButton.SetActive(false);
        
    }
}
