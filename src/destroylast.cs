using UnityEngine;

public class destroylast : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Uses a higher cutoff than destroy, removing the object once it falls below y = -20.
        if (this.transform.position.y < -20)
        {
            Destroy(this.gameObject);
        }
    }
}
