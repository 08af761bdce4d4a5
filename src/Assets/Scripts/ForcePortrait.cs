using UnityEngine;

/// <summary>
/// Orientation is reapplied every frame, so any rotation the device attempts is undone.
/// </summary>
public class ForcePortrait : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        //force phone to stay in portrait mode
        Screen.orientation = ScreenOrientation.Portrait;
    }

    // Update is called once per frame
    void Update()
    {
        //Makes it so the phone cannot switch to landscape mode when scrolling through input form
        Screen.orientation = ScreenOrientation.Portrait;
    }
}
