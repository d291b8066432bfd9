/*
 * Mirrors RimShotTrigger1 for the second trigger: it records "RimShot Trigger2" on the first ball
 * entry and calls RollUpRimAch when both flags are 1. Whichever trigger is hit second therefore
 * grants the achievement.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

	

	public class RimShotTrigger2 : MonoBehaviour {


	private RollUpTheRim myRollUpTheRim;
	
	public GameObject Trigger2;

		// Use this for initialization
		void Start () {
		myRollUpTheRim = FindObjectOfType<RollUpTheRim>();	
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if(other.tag.Contains("Ball"))
		{
			if (ObscuredPrefs.GetInt("RimShot Trigger2") == 1)
			{return;}
			
			ObscuredPrefs.SetInt("RimShot Trigger2", 1);

			
			if(ObscuredPrefs.GetInt("RimShot Trigger1") == 1 && ObscuredPrefs.GetInt("RimShot Trigger2") == 1)
			{
				myRollUpTheRim.RollUpRimAch();
			}

		}
	}
}
