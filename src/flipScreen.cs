/*
 * Turns the object about its vertical axis as the mouse or first touch drags sideways, easing each
 * frame toward a yaw kept between 0 and 16 degrees.
 */
using UnityEngine;

public class flipScreen : MonoBehaviour
{
    float rotationY = 0;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        rotationY += Input.GetAxis("Mouse X") * 10;
        rotationY = Mathf.Clamp(rotationY, -16, 0);

        if (Input.touchCount > 0)
        {
            rotationY += Input.touches[0].deltaPosition.x * 10;
            rotationY = Mathf.Clamp(rotationY, -16, 0);
        }
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0, -rotationY, 0)), Time.deltaTime * 3f);
    }
}
