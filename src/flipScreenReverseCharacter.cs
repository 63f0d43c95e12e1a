/*
 * Drag input is accumulated ten times over and clamped to 160–200, so the object eases toward a
 * yaw between -200 and -160 degrees, turned roughly half around.
 */
using UnityEngine;

public class flipScreenReverseCharacter : MonoBehaviour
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
        rotationY = Mathf.Clamp(rotationY, 160, 200);

        if (Input.touchCount > 0)
        {
            rotationY += Input.touches[0].deltaPosition.x * 10;
            rotationY = Mathf.Clamp(rotationY, 160, 200);
        }
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0, -rotationY, 0)), Time.deltaTime * 3f);
    }
}
