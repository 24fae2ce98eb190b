using UnityEngine;

public class destroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Removes this object once it falls below y = -90, so dropped objects do not pile up.
        if (this.transform.position.y < -90)
        {
            Destroy(this.gameObject);
        }
    }
}
