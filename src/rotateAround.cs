/*
 * Orbits this object around the character about the world up axis at a speed set by the last mouse
 * swipe, which then eases back to a slow drift of about 5 degrees per second. A two-finger pinch
 * zooms the main camera by changing its field of view between 20 and 60 degrees and shows the zoom
 * buttons once the view is narrow.
 */
using UnityEngine;

public class rotateAround : MonoBehaviour
{
    public GameObject character;
    /// <summary>
    /// Orbit rate in degrees per second; the sign gives the direction, and a swipe sets it to at
    /// most 50 either way.
    /// </summary>
    float speed;
    Vector2 firstPressPos;
    Vector2 secondPressPos;
    Vector2 currentSwipe;
    float distance1;
    float distance2;
    bool Isrotate;
    Vector2 lastPosition;
    float zoomValue;
    public GameObject zoomIn, zoomOut;
    // Use this for initialization
    void Start()
    {
        speed = 10;
        Isrotate = false;
        zoomValue = 60;
    }

    // Update is called once per frame
    void Update()
    {
        // A swipe released this frame already affects this frame's rotation, because speed is read
        // and decayed before RotateObject runs.
        findZooming();
        swipeDirection();
        NormalSpeed();
        RotateObject();
    }
    void swipeDirection()
    {
        if (Input.GetMouseButtonDown(0))
        {
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
        if (Input.GetMouseButtonUp(0))
        {
            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // Example: a press at (100,200) released at (130,240) gives (30,40), magnitude 50; x
            // is positive, so speed becomes -50. A purely vertical swipe leaves speed unchanged.
            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
            if (currentSwipe.x > 0)
            {
                speed = -currentSwipe.magnitude;
                if (speed < -50)
                {
                    speed = -50;
                }
            }
            if (currentSwipe.x < 0)
            {
                speed = currentSwipe.magnitude;
                if (speed > 50)
                {
                    speed = 50;
                }
            }
        }
    }
    void RotateObject()
    {
        transform.RotateAround(character.transform.position, Vector3.up, Time.deltaTime * speed);
    }
    void NormalSpeed()
    {
        // Pulls speed toward zero at 20 per second only while its size exceeds 5, so the orbit
        // never stops; from 50 it takes about 2.25 seconds, possibly ending just under 5.
        if (speed > 5)
        {
            speed -= (Time.deltaTime * 20);
        }
        if (speed < -5)
        {
            speed += (Time.deltaTime * 20);
        }
    }
    void findZooming()
    {
        if (Input.touchCount >= 2)
        {
            // Records the baseline spacing while neither touch moves; it is not refreshed during a
            // pinch, so moves compare against this starting distance.
            if ((Input.GetTouch(0).phase != TouchPhase.Moved) && (Input.GetTouch(1).phase != TouchPhase.Moved))
            {
                lastPosition = transform.position;

                Vector2 touch1Pos = Input.GetTouch(0).position;

                Vector2 touch2Pos = Input.GetTouch(1).position;

                distance1 = Vector2.Distance(touch2Pos, touch1Pos);

            }
        }
        if (Input.touchCount >= 2)
        {
            if ((Input.GetTouch(0).phase == TouchPhase.Moved) && (Input.GetTouch(1).phase == TouchPhase.Moved))
            {

                Vector2 touch1Pos = Input.GetTouch(0).position;

                Vector2 touch2Pos = Input.GetTouch(1).position;

                distance2 = Vector2.Distance(touch2Pos, touch1Pos);
                // Uses the field of view before this frame's change: below 33 the zoom buttons
                // show, otherwise they hide and the camera height is reset.
                if (Camera.main.fieldOfView < 33)
                {
                    zoomIn.gameObject.SetActive(true);
                    zoomOut.gameObject.SetActive(true);

                }
                else
                {
                    Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, 2.670877f, Camera.main.transform.position.z);
                    zoomIn.gameObject.SetActive(false);
                    zoomOut.gameObject.SetActive(false);
                }
                // Spreading the fingers narrows the view by one degree per frame, so the zoom rate
                // depends on frame rate, not finger travel.
                if (distance2 > distance1)
                {
                    if (Camera.main.fieldOfView > 20)
                    {
                        Camera.main.fieldOfView--;
                    }

                }
                if (distance2 < distance1)
                {
                    if (Camera.main.fieldOfView < 60)
                    {
                        Camera.main.fieldOfView++;
                    }
                }
                // Keeps the field of view within 20 to 60 even if it started outside that range.
                if (Camera.main.fieldOfView <= 20)
                {
                    Camera.main.fieldOfView = 20;
                }
                if (Camera.main.fieldOfView >= 60)
                {
                    Camera.main.fieldOfView = 60;
                }
            }
        }
    }
}
