/// <summary>
/// Script related to the Cheetah (Predator) animal
/// </summary>

using UnityEngine;

/// <summary>
/// Each physics step moves the cheetah forward at speed, then picks a behaviour from its distance
/// to Deer: creeping beyond 20 units, running under 20, jumping under 1, stopping at 0.5 or less.
/// </summary>
public class CheetaAI : MonoBehaviour
{
    public int ab;
    public float dis;
    public float speed;
    public int SitDown;
    public int[] idlepoints;
    SWS.splineMove _Splinemove; //Reference for SWS : splineMove
    SWS.MoveAnimator _MoveAnimator; //Reference for SWS : MoveAnimator
    public string moveanimationname;
    public string idleanimationame;
    public string idle2animationname;
    public string idle3animationname;
    public string idle4animationname;
    public Transform Deer;
    public Animation Anim;
    public bool IsDeath;    

    void Start()
    {
        
    }

    void FixedUpdate()
    {
        gameObject.transform.Translate(Vector3.forward * Time.deltaTime * speed);
        dis = Vector3.Distance(gameObject.transform.position, Deer.transform.position);

       
        // A distance of exactly 20 or exactly 1 matches no branch, so that step only translates.
        if (dis > 20f) //When cheeta is away from deer
        {
            gameObject.transform.LookAt(Deer);
            // MoveTowards adds a fixed 0.001-unit step per call, independent of frame time, on top
            // of the Translate above.
            gameObject.transform.position = Vector3.MoveTowards(transform.position, Deer.transform.position, 0.001f);
            Anim.Play("Creeping");
        }
        else if (dis < 20f && dis > 1f) //Runnning speed
        {
            gameObject.transform.LookAt(Deer);
            gameObject.transform.position = Vector3.MoveTowards(transform.position, Deer.transform.position, 0.05f);
            // SendMessage needs a Running receiver on Deer, or Unity logs an error every step.
            Deer.SendMessage("Running");
            Anim.Play("Run");
        }
        else if (dis < 1f && dis > 0.5f) //Hunting deer
        {
            gameObject.transform.LookAt(Deer);
            gameObject.transform.position = Vector3.MoveTowards(transform.position, Deer.transform.position, 0.08f);
            Anim.CrossFade("Jump");
        }
        else if (dis <= 0.5f)   //Deer Killed
        {
            // Zeroing speed halts the forward Translate, so the log prints once.
            if (speed != 0)
            {
                speed = 0;
                Debug.Log("Dis" + dis);
            }
        }
    }

    public void standup()
    {
        Debug.Log("standup is called");
        // After Stop, IsPlaying("Death") is false, so Death is always crossfaded.
        Anim.Stop();
        if (!Anim.IsPlaying("Death"))
        {
            Anim.CrossFade("Death");
            Debug.Log("hahahaha");
        }
    }
}
