/*
 * Each physics step moves a lion toward the Deer transform and picks its behaviour by distance:
 * walk beyond 10 units, run between 1.5 and 10, eat within 1.5. The Animation component it plays
 * is fetched in Start.
 */
using UnityEngine;

public class LionAI : MonoBehaviour {
	
	public int ab = 0;
	public float dis;
	public float speed;
	public int SitDown;
	public int[] idlepoints;
	private SWS.splineMove _Splinemove;
	private SWS.MoveAnimator _MoveAnimator;
	
	public string moveanimationname;
	public string idleanimationame;
	public string idle2animationname;
	public string idle3animationname;
	public string idle4animationname;
	
	public Transform Deer;
	public Animation Anim;
	void Start(){
		Anim = gameObject.GetComponent<Animation>();
	}
	/// <summary>
	/// The forward Translate uses speed, which the eating branch sets to zero.
	/// </summary>
	void FixedUpdate() {
		gameObject.transform.Translate(Vector3.forward * Time.deltaTime * speed);
		dis = Vector3.Distance (gameObject.transform.position,Deer.transform.position);
		Debug.Log("Dis"+dis);
		// Setting speed to zero lets HealthDecreased fire only on the first eating step while
		// speed is nonzero; for example, a speed of 2 becomes 0 and later steps skip the block.
		if (dis<=1.5) {
			
			Anim.CrossFade("MyEating");
			
			if(speed!=0)
			{
				speed=0;
				Deer.SendMessage("HealthDecreased");
				Debug.Log("Eating");
			}
		} 
		else if (dis <10 && dis >1.5)
		{
			gameObject.transform.LookAt(Deer);
			// The lion closes 0.05 units per step here. A distance of exactly 10 matches no
			// branch.
			gameObject.transform.position = Vector3.MoveTowards(transform.position, Deer.transform.position, 0.05F );
			Anim.Play ("Run"); 
			Debug.Log("Runing");
		}
		else if(dis>10){
			gameObject.transform.LookAt (Deer);
			gameObject.transform.position = Vector3.MoveTowards(transform.position, Deer.transform.position, 0.01F );
			Anim.Play ("Walk");
		}
	}
	public void standup(){
		Anim.Play ("Death"); 
	}
}
