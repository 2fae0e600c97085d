/*
 * Turns swipes and taps on the animal picker into NewUI calls made through Game.Instance. A swipe
 * moves the choice once per drag, not per frame. Sheep and Chameleon are the two ends where it
 * stops. A tap asks NewUI to unlock the shown animal.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
  
public class ChooseAnimalEvent : MonoBehaviour, IDragHandler, IBeginDragHandler, IPointerClickHandler
{
    public void OnBeginDrag(PointerEventData eventData)
    {
        // A positive x delta means the pointer moved right, which steps to the left neighbour
        // unless Sheep is already chosen.
        if (eventData.delta.x > 0)
        {
            if (PlayerData.Instance.chooseAnimal != AnimalSpecies.Sheep)
            {
                Game.Instance.newUI.LeftAnimalButtonEvent();
            }
        }
        else if (eventData.delta.x < 0)
        {
            if (PlayerData.Instance.chooseAnimal != AnimalSpecies.Chameleon)
            {
                Game.Instance.newUI.RightAnimalButtonEvent();
            }
        }
    }

    /// <summary>
    /// Kept empty because Unity's event system sends begin-drag only to objects that handle drag.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        // A release that ended a drag is not taken as a tap.
        if (!eventData.dragging)
            Game.Instance.newUI.UnlockAnimalButtonEvent();
    }
    // Use this for initialization
    void Awake()
    {
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
