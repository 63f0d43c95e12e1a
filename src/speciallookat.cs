using UnityEngine;
using weldazo;
public class speciallookat : MonoBehaviour
{
    public GameObject character;
    float speed;

    // Use this for initialization
    void Start()
    {
        speed = 10;
    }

    // Update is called once per frame
    void Update()
    {
        RotateObject();
    }

    /// <summary>
    /// Constant 10 degrees per second around the character's current position, scaled by deltaTime.
    /// </summary>
    void RotateObject()
    {
        transform.RotateAround(character.transform.position, Vector3.up, Time.deltaTime * speed);
    }
}
