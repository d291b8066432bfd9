/*
 * Loops wind objects and sounds forever in a fixed cycle: strong left, light left, calm, light
 * right, strong right, light right, calm, light left, and back to strong left. The holds are 8, 8,
 * 5, 8, 8, 8, 5 and 8 seconds, so one full cycle lasts 58 seconds. Each step turns off the
 * previous object and turns on the next, so only one wind object stays active. The first pass
 * never activates strongWindsLeft, so it shows at the start only if it is already active in the
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Wind : MonoBehaviour
{
    public GameObject strongWindsLeft;
    public GameObject strongWindsRight;
    public GameObject calmBreeze;
    public GameObject lightBreezeLeft;
    public GameObject lightBreezeRight;

    public AudioSource strongWind;
    public AudioSource lightWind;
    public AudioSource calmWind;
    void Start()
    {
        StartCoroutine(ChangeWind());
    }

    void Update()
    {
        
    }

    public IEnumerator ChangeWind()
    {
        // The loop ends only when Unity stops the coroutine, such as when this object is disabled
        // or destroyed.
        while (true)
        {
            //strongWindsLeft
            strongWind.Play(); 
            yield return new WaitForSeconds(8);
            lightWind.Play();
            strongWindsLeft.SetActive(false);
            lightBreezeLeft.SetActive(true);

            //calmBreeze
            yield return new WaitForSeconds(8);
            calmWind.Play();
            lightBreezeLeft.SetActive(false);
            calmBreeze.SetActive(true);

            //lightBreezeRight
            yield return new WaitForSeconds(5);
            lightWind.Play();
            calmBreeze.SetActive(false);
            lightBreezeRight.SetActive(true);

            //strongWindsRight
            yield return new WaitForSeconds(8);
            strongWind.Play();
            lightBreezeRight.SetActive(false);
            strongWindsRight.SetActive(true);

            //lightBreezeRight
            yield return new WaitForSeconds(8);
            lightWind.Play();
            strongWindsRight.SetActive(false);
            lightBreezeRight.SetActive(true);

            //calmBreeze
            yield return new WaitForSeconds(8);
            calmWind.Play();
            lightBreezeRight.SetActive(false);
            calmBreeze.SetActive(true);

            //lightBreezeLeft
            yield return new WaitForSeconds(5);
            lightWind.Play();
            calmBreeze.SetActive(false);
            lightBreezeLeft.SetActive(true);

            //strongWindsLeft
            yield return new WaitForSeconds(8);
            strongWind.Play();
            lightBreezeLeft.SetActive(false);
            strongWindsLeft.SetActive(true);
        }
    }
}
