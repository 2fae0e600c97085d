using UnityEngine;

public class ExitController : MonoBehaviour 
{
    public NewUI newUI;

    // Use this for initialization
    void Start () 
    {
        newUI = Game.Instance.newUI;
    }
	
	// Update is called once per frame
	void Update () 
    {
		if(Input.GetKey(KeyCode.Escape))
        {
            if (PlayerData.Instance.GameState != GameState.Idle)
            {
                newUI.ExitEvent();
            }    
        }
	}


}
