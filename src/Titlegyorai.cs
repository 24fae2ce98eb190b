/*
 * Button handler that switches to the scene named Main when clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Titlegyorai : MonoBehaviour
{
    public void OnstartbuttonClicked()
    {
        SceneManager.LoadScene("Main");
    }
}
