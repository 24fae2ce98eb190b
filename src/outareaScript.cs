/*
 * Loads the scene Main whenever an object tagged Player enters this trigger volume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class outareaScript : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        // 接触してきたオブジェクトに付与されたタグ名が「Player」だったら
        if (other.tag == "Player")
        {
            SceneManager.LoadScene("Main");
        }
    }
}
