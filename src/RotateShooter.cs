/*
 * Drives a sprite's Z rotation from a coroutine that steps it from 0 to -90 degrees and back in
 * 5-degree increments, forever. Start launches the loop once. Each pass of the loop reads two
 * integer settings from ObscuredPrefs, "Current Shooter" and "TimeSpeed", and uses them only to
 * pick how long every step pauses. Every path writes the same 37 poses, so the settings change the
 * period of the sweep and never its shape. The settings are read only at the top of a cycle, so a
 * change made mid-sweep shows on the next cycle.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour, so it must sit on the GameObject whose transform is swept; the loop writes
/// transform.rotation of that same object and nothing else.
/// </summary>
public class RotateShooter : MonoBehaviour
{
	public bool canRotate;
	public LevelManager myLevelManager;
	/// <summary>
	/// Start runs once, before this component's first frame update, so the sweep begins as soon as
	/// the object is first active and enabled; Unity does not run it again on later reactivation.
	/// </summary>
	private void Start()
	{
		// The flag is raised before StartCoroutine, so it already reads true when the first pose
		// is written inside that call.
		canRotate = true;
		// StartCoroutine runs Rotate at once up to its first yield, so the 0-degree pose is
		// applied within this call. The coroutine belongs to this component: deactivating the
		// GameObject or destroying the component ends it, and since Start does not run again, the
		// sweep does not resume on reactivation. Disabling only the component leaves it running.
		StartCoroutine(Rotate());
	}

	/// <summary>
	/// Returns IEnumerator so it can be handed to StartCoroutine; calling the method alone does
	/// nothing until the enumerator is iterated. Starting it a second time would put two loops on
	/// the same transform, interleaving their poses.
	/// </summary>
	public IEnumerator Rotate()
	{
		// Each iteration is exactly one full out-and-back cycle, and control returns to Unity only
		// at the WaitForSeconds yields inside the branches.
		while (true){
		// The shooter setting is read fresh on every cycle, so switching shooters mid-cycle
		// finishes the current sweep at the old speed before the new one applies.
		if (ObscuredPrefs.GetInt("Current Shooter") == 6){
		// Each TimeSpeed branch uses a single per-step delay over 37 waits: 19 poses from 0 down
		// to -90, then 18 back up ending at 0. Here 37 × 0.04375 = 1.61875 seconds per cycle, and
		// 0.04375 is 1.25 times the 0.035 base delay.
		if (ObscuredPrefs.GetInt("TimeSpeed") == 125){
			// Quaternion.Euler with only a Z angle sets an absolute world rotation. Any X or Y
			// tilt, or rotation set by other code or inherited from a parent, is overwritten at
			// every step rather than added to.
			transform.rotation = Quaternion.Euler(0, 0, 0);
			// WaitForSeconds counts scaled time, so Time.timeScale also changes the sweep speed. A
			// coroutine resumes on the first frame after the delay has passed, so each step lasts
			// at least one frame. At 60 frames per second (about 0.0167 s per frame), a 0.04375 s
			// wait ends on the third frame, roughly 0.05 s.
			yield return new WaitForSeconds(0.04375f);
			// A negative Z angle turns the sprite clockwise as seen from a camera looking down +Z,
			// Unity's default 2D view. The sweep therefore leans clockwise and never passes above
			// level.
			transform.rotation = Quaternion.Euler(0, 0, -5);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -10);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -15);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -20);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -25);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -30);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -35);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -40);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -45);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -50);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -55);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -60);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -65);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -70);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -75);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -80);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -85);
			yield return new WaitForSeconds(0.04375f);
			// -90 is the turning point and is written only once, so the far end is held for a
			// single step, while every interior angle is visited once going out and once coming
			// back.
			transform.rotation = Quaternion.Euler(0, 0, -90);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -85);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -80);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -75);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -70);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -65);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -60);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -55);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -50);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -45);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -40);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -35);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -30);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -25);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -20);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -15);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -10);
			yield return new WaitForSeconds(0.04375f);
			transform.rotation = Quaternion.Euler(0, 0, -5);
			yield return new WaitForSeconds(0.04375f);
			// The cycle ends on 0 and the next one starts on 0, so the level pose is held for two
			// consecutive steps, 2 × 0.04375 = 0.0875 s. This gives a brief pause at the start of
			// every sweep that the -90 end does not get.
			transform.rotation = Quaternion.Euler(0, 0, 0);
			yield return new WaitForSeconds(0.04375f);
		}else if (ObscuredPrefs.GetInt("TimeSpeed") == 75){
			transform.rotation = Quaternion.Euler(0, 0, 0);
			// Only the constant in each wait differs between branches. Editing the pose list in
			// one branch without the others would make the sweep's shape depend on the setting.
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -5);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -10);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -15);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -20);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -25);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -30);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -35);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -40);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -45);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -50);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -55);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -60);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -65);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -70);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -75);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -80);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -85);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -90);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -85);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -80);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -75);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -70);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -65);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -60);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -55);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -50);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -45);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -40);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -35);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -30);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -25);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -20);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -15);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -10);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, -5);
			yield return new WaitForSeconds(0.07f);
			transform.rotation = Quaternion.Euler(0, 0, 0);
			yield return new WaitForSeconds(0.07f);
		}else if (ObscuredPrefs.GetInt("TimeSpeed") == 222){
			transform.rotation = Quaternion.Euler(0, 0, 0);
			// This delay is shorter than two frames at 60 fps, so there each step actually ends on
			// the second frame, about 0.033 s. The real cycle then stretches toward 37 × 0.033 ≈
			// 1.23 s, close to the base speed; at higher frame rates the gap shrinks.
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -5);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -10);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -15);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -20);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -25);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -30);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -35);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -40);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -45);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -50);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -55);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -60);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -65);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -70);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -75);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -80);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -85);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -90);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -85);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -80);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -75);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -70);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -65);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -60);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -55);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -50);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -45);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -40);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -35);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -30);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -25);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -20);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -15);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -10);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, -5);
			yield return new WaitForSeconds(0.02625f);
			transform.rotation = Quaternion.Euler(0, 0, 0);
			yield return new WaitForSeconds(0.02625f);
		}else{ // TimeSpeed 10, the normal speed, or not set yet
                    			transform.rotation = Quaternion.Euler(0, 0, 0);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -5);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -10);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -15);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -20);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -25);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -30);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -35);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -40);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -45);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -50);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -55);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -60);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -65);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -70);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -75);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -80);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -85);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -90);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -85);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -80);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -75);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -70);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -65);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -60);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -55);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -50);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -45);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -40);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -35);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -30);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -25);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -20);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -15);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -10);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, -5);
                    			yield return new WaitForSeconds(0.035f);
                    			transform.rotation = Quaternion.Euler(0, 0, 0);
                    			// After this last wait, control drops out of the if chain to the
                    			// top of the while loop, where both settings are read again before
                    			// the next cycle.
                    			yield return new WaitForSeconds(0.035f);
                    		}
            }else{
                			// Every shooter other than 6 takes this path. TimeSpeed is never read
                			// on it, so the game-speed setting has no effect on these shooters.
                			transform.rotation = Quaternion.Euler(0, 0, 0);
                			// At 60 fps a 0.035 s wait also ends on the third frame, about 0.05 s,
                			// the same as the 0.04375 branch. On such a device the two speeds look
                			// alike, and the difference shows only at higher frame rates: at 120
                			// fps they end near 0.042 s and 0.05 s.
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -5);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -10);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -15);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -20);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -25);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -30);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -35);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -40);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -45);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -50);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -55);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -60);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -65);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -70);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -75);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -80);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -85);
                			yield return new WaitForSeconds(0.035f);
                			// This is the far end of the default sweep; as in the other branches,
                			// it is held for one step, 0.035 s nominal.
                			transform.rotation = Quaternion.Euler(0, 0, -90);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -85);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -80);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -75);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -70);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -65);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -60);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -55);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -50);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -45);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -40);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -35);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -30);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -25);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -20);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -15);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -10);
                			yield return new WaitForSeconds(0.035f);
                			transform.rotation = Quaternion.Euler(0, 0, -5);
                			yield return new WaitForSeconds(0.035f);
                			// This closing pose, together with the next cycle's opening 0, holds
                			// the level position for 2 × 0.035 = 0.07 s.
                			transform.rotation = Quaternion.Euler(0, 0, 0);
                			// After this final wait the loop restarts with fresh reads of both
                			// settings, so a player who becomes shooter 6 gets the TimeSpeed-based
                			// delay from the next cycle on.
                			yield return new WaitForSeconds(0.035f);
			}
		}

	}
}
