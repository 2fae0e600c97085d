using UnityEngine;

public class SliceValue : MonoBehaviour
{
    public int sliceValue;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
