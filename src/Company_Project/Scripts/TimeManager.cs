/*
 * Adds each frame's elapsed time to two public float timers, readable and settable through
 * Instance, the most recently awoken component.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
    private static TimeManager instance;
    public static TimeManager Instance
    {
        get
        {
            return instance;
        }
    }
    void Awake()
    {
        instance = this;
    }
    private void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        curTime += Time.deltaTime;
        inter_curTime += Time.deltaTime;
    }

    public float curTime;
    public float inter_curTime;

}
