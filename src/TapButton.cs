using UnityEngine;
using UnityEngine.UI;

public class TapButton : MonoBehaviour
{
    public TossPaper myTossPaper;

    public GameObject tapButton;
    public bool gameOverTap;

    // Start is called before the first frame update
    void Start()
    {
        myTossPaper = FindObjectOfType<TossPaper>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PushButton()
    {
        myTossPaper.ButtonPress();
    }
}
