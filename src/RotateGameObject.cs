using UnityEngine;

public class RotateGameobject : MonoBehaviour
{
    public int speed = 10;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime makes speed mean degrees per second, independent of frame rate.
        transform.Rotate(0, Time.deltaTime * speed, 0);
    }
}
