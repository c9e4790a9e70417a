/// <summary>
/// Script related to the Black Buffallo animal
/// </summary>

using UnityEngine;

public class BuffalloAI : MonoBehaviour
{
    public Animation _anim;
    public int TurningSpeed, RunningSpeed;

    void Start()
    {
    }

    void Update()
    {
        _anim.CrossFade("Run");
        transform.Translate(Vector3.forward * RunningSpeed * Time.deltaTime);
        // A constant forward speed and a constant yaw rate make the animal trace a circle, one lap
        // every 360/TurningSpeed seconds.
        transform.Rotate(Vector3.up * Time.deltaTime * TurningSpeed);
    }
}
