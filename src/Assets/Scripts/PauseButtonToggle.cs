/*
 * Swaps the pause button's sprite between play and pause images, with a private flag tracking
 * whether a match is running; the flag starts false, so the first click shows the pause image.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseButtonToggle : MonoBehaviour
{
    public Button PauseButton;
    public Sprite PauseImage;
    public Sprite PlayImage;

    private bool CurrentlyPlaying = false;

    public void ClickButton() 
    {
        if (CurrentlyPlaying == false)
        {
            //Restarting a match, switch to pause image
            CurrentlyPlaying = true;
            PauseButton.GetComponent<Image>().sprite = PauseImage;
        }
        else 
        {
            //Stopping a match, switch to play image
            CurrentlyPlaying = false;
            PauseButton.GetComponent<Image>().sprite = PlayImage;
        }
    }

    /// <summary>
    /// Sets the running state whatever the flag held, so the next click shows the play image.
    /// </summary>
    public void ChangeTeamButton()
    {
        CurrentlyPlaying = true;
        PauseButton.GetComponent<Image>().sprite = PauseImage;
    }

}
