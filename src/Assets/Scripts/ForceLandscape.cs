using UnityEngine;

/// <summary>
/// Orientation is reapplied every frame, so any rotation the device attempts is undone.
/// </summary>
public class ForceLandscape : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        //force phone to stay in landscape mode
        Screen.orientation = ScreenOrientation.Landscape;
    }

    // Update is called once per frame
    void Update()
    {
        //Makes it so the phone cannot switch to portrait mode when using timer
        Screen.orientation = ScreenOrientation.Landscape;
    }
}
