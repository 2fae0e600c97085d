/*
 * On a left click, casts a ray from the mouse through the main camera and toggles the SliceValue
 * flag of the first object it hits.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // The mask 1 << 12 (4096) tests only layer 12, and only up to 1000 units away.
            bool isCollider = Physics.Raycast(ray, out hit, 1000, 1 << 12);
            if (isCollider)
            {
                if (hit.transform.GetComponent<SliceValue>().sliceValue == 0)
                {
                    hit.transform.GetComponent<SliceValue>().sliceValue = 1;
                    // The renderer is hidden only on the step from 0 to 1. The step back to 0
                    // leaves it hidden.
                    hit.transform.GetComponent<Renderer>().enabled = false;
                }
                else if (hit.transform.GetComponent<SliceValue>().sliceValue == 1)
                {
                    hit.transform.GetComponent<SliceValue>().sliceValue = 0;
                }
            }
        }
    }
}
