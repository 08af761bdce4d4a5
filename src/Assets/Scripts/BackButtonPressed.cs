using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButtonPressed : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        //Checks for back button press
        if (Input.GetKey(KeyCode.Escape))
        {
            // Build index 0 is the first scene in the build list.
            SceneManager.LoadScene(0);
        }
    }
}
