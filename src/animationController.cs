using UnityEngine;
using System.Collections;

public class animationController : MonoBehaviour
{
    public AnimationClip[] femaleAnimations;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Waits for the length of the first clip, so femaleAnimations must hold at least one entry.
    /// </summary>
    IEnumerator changeAnimation()
    {
        yield return new WaitForSeconds(femaleAnimations[0].length);
    }
}
