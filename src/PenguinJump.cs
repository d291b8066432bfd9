/*
 * Holds Inspector references to a Score and three penguin objects; Start and Update are empty, so
 * the class does nothing by itself.
 */
using UnityEngine;

public class PenguinJump : MonoBehaviour
{
    public Score myScore;
    public GameObject penguinObj;
    public GameObject penguin;
    public GameObject penguinJump;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
