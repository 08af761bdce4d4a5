// Replacement for the colour picker asset's component on each team's colour swatch: shows the chosen colour on the swatch.
using UnityEngine;

public class ColorPickerTester : MonoBehaviour
{
    public void AssignColor(Color color)
    {
        GetComponent<Renderer>().material.SetColor("_Color", color);
    }
}
