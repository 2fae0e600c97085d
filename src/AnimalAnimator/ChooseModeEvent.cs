/*
 * Turns horizontal swipes on the mode picker into one step left or right through NewUI, stopping
 * at TimeMode on the left and Whac_A_Mole on the right.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class ChooseModeEvent : MonoBehaviour, IDragHandler, IBeginDragHandler
{
    /// <summary>
    /// Filled in Start, so drags must not arrive before Start runs.
    /// </summary>
    NewUI newUI;
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (eventData.delta.x > 0)
        {
            if (PlayerData.Instance.GameModeState != GameModeState.TimeMode)
            {
                newUI.LeftModeButtonEvent();
            }
        }
        else if (eventData.delta.x < 0)
        {
            if (PlayerData.Instance.GameModeState != GameModeState.Whac_A_Mole)
            {
                newUI.RightModeButtonEvent();
            }
        }
    }

    /// <summary>
    /// Kept empty so Unity still delivers begin-drag events to this object.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {

    }

    // Use this for initialization
    void Awake()
    {

        
    }

    private void Start()
    {
        newUI = Game.Instance.newUI;
    }

    // Update is called once per frame
    void Update()
    {


    }

}
