/*
 * Button handler that switches to the scene named Last when clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lastgo : MonoBehaviour
{
    public void OnstartbuttonClicked()
    {
        SceneManager.LoadScene("Last");
    }
}
