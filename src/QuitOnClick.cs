/*
 * Closes the application when Quit is called, for example from a UI button; Application.Quit has
 * no effect in the Editor.
 */
using UnityEngine;

	

	public class QuitOnClick : MonoBehaviour {

	public void Quit() 
		{
		 
		  Application.Quit();
		}
}
