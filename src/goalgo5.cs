/*
 * Loads the scene game over-5 once an object tagged Player enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class goalgo5 : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        // 接触してきたオブジェクトに付与されたタグ名が「Player」だったら
        if (other.tag == "Player")
        {
            SceneManager.LoadScene("game over-5");
        }
    }
}
