/*
 * The first time a ball enters, marks the first of two rim triggers as hit in ObscuredPrefs. Once
 * both triggers are recorded, it grants the achievement through RollUpTheRim. The flags persist,
 * so the two hits can come in different throws or sessions, and later entries return early.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

	

	public class RimShotTrigger1 : MonoBehaviour {


	private RollUpTheRim myRollUpTheRim;

	public GameObject Trigger1;

		// Use this for initialization
		void Start () {
		myRollUpTheRim = FindObjectOfType<RollUpTheRim>();	
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if(other.tag.Contains("Ball"))
		{
			if(ObscuredPrefs.GetInt("RimShot Trigger1") == 1)
			{
				return;
			}
			
			ObscuredPrefs.SetInt("RimShot Trigger1", 1);

			if(ObscuredPrefs.GetInt("RimShot Trigger1") == 1 && ObscuredPrefs.GetInt("RimShot Trigger2") == 1)
			{
				myRollUpTheRim.RollUpRimAch();
			}
		}
	}
}
