using UnityEngine;

public class Rotate : MonoBehaviour {

    public float speed = 10.0f;
    // Update is called once per frame
    void Update () {
        // Scaling by deltaTime makes speed degrees per second about the object's own up axis,
        // independent of frame rate.
        transform.Rotate(Vector3.up, speed* Time.deltaTime);
    }
}
