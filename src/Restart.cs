/*
 * Reloads the active scene by build index, setting timeScale back to 1 first so a restart made
 * while paused is not frozen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

	

	public class Restart : MonoBehaviour {



	public void RestartGame(){

	
		Time.timeScale = 1f;
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex);
	}
}
