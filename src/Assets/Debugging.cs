/*
 * Unity debug overlay that measures frames per second and draws the figure on screen. Update
 * counts frames and, once at least 0.01 s of real time has passed, turns the count into a rate.
 * OnGUI copies that rate into the label only on every 20th call, so the label changes less often
 * than the measurement. The A and S keys raise the level and switch the layout through the Game
 * singleton. The Clean coroutines blank one text each after a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Debugging : MonoBehaviour
{
    public int level;
    public Text text_1;
    public Text text_2;
    public Text text_3;
    /// <summary>
    /// Measuring window in real seconds; for example, 2 frames over 0.016 s gives a rate of 125.
    /// </summary>
    private float m_UpdateShowDeltaTime = 0.01f;
    private float m_LastUpdateShowTime;
    private int m_FrameUpdate;
    private float m_FPS;
    int guiCalls = 0;
    int showFrate = 0;
    private GUIStyle style = new GUIStyle();

    void Awake()
    {
        style.fontSize = 40;
    }
    // Use this for initialization
    void Start ()
    {
        m_LastUpdateShowTime = Time.realtimeSinceStartup;
    }
	
	// Update is called once per frame
	void Update ()
    {
        Debug.Log(PlayerData.Instance.GameModeState);
        m_FrameUpdate++;

        // realtimeSinceStartup ignores Time.timeScale, so the rate stays correct while the game is
        // paused or slowed.
        if (Time.realtimeSinceStartup - m_LastUpdateShowTime >= m_UpdateShowDeltaTime)
        {
            m_FPS = m_FrameUpdate / (Time.realtimeSinceStartup - m_LastUpdateShowTime);
            m_FrameUpdate = 0;
            m_LastUpdateShowTime = Time.realtimeSinceStartup;
        }

        // Level and LayoutState are both set before ChangeLayout_ is called.
        if (Input.GetKeyDown(KeyCode.A))
        {
            PlayerData.Instance.Level++;
            PlayerData.Instance.LayoutState = LayoutState._2_2;
            Game.Instance.changeLayout.ChangeLayout_();
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            PlayerData.Instance.Level++;
            PlayerData.Instance.LayoutState = LayoutState._3_3;
            Game.Instance.changeLayout.ChangeLayout_();
        }
    }

    /// <summary>
    /// Runs only when started with StartCoroutine; WaitForSeconds uses scaled time, so a zero
    /// timeScale delays the clear.
    /// </summary>
    public IEnumerator Clean_1()
    {
        yield return new WaitForSeconds(1f);
        text_1.text = string.Empty;
    }

    public IEnumerator Clean_2()
    {
        yield return new WaitForSeconds(1f);
        text_2.text = string.Empty;
    }

    public IEnumerator Clean_3()
    {
        yield return new WaitForSeconds(1f);
        text_3.text = string.Empty;
    }

    /// <summary>
    /// FPS
    /// </summary>
    void OnGUI()
    {
        guiCalls++;

        // OnGUI can run several times per frame, once for each GUI event, so 20 calls may be fewer
        // than 20 frames.
        if (guiCalls >= 20)
        {
            guiCalls = 0;
            showFrate = (int)m_FPS;
        }
        // Drawn from the horizontal centre at the top, with the size-40 font set in Awake.
        GUI.Label(new Rect(Screen.width/2, 0, 100, 100), "FPS: " + showFrate, style);

    }

}
