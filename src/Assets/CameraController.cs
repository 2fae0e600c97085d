/*
 * Positions the camera, a target layout object and a water surface for the current grid size,
 * using anchor transforms looked up by scene name in Awake. Each anchor parent is read by child
 * index 0, 1 and 2 for the 2x2, 3x3 and 4x4 layouts. CamreaPos snaps to these anchors at once,
 * while Two2Three and Three2Four tween the camera and target over one second. The water methods
 * move and rescale the surface, clear its tint alpha, then fade it in through a coroutine. Awake
 * has to run before any other method, since every method reads the cached transforms.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class CameraController : MonoBehaviour 
{
    private Transform cameraPos;
    private Transform targetPos;
    private Transform targetLayout;
    private Transform waterPos;
    private Transform waterSurface;

    private void Awake()
    {
        // GameObject.Find returns null when no active object has the name, so the .transform
        // access fails here if any of these five objects is missing or inactive at Awake.
        cameraPos = GameObject.Find("CameraPos").transform;
        targetPos = GameObject.Find("TargetPos").transform;
        targetLayout = GameObject.Find("TargetLayout").transform;
        waterPos = GameObject.Find("WaterPos").transform;
        waterSurface = GameObject.Find("WaterSurface").transform;
    }

    // Use this for initialization
    void Start () 
    {
		
	}
	
	// Update is called once per frame
	void Update () 
    {
		
	}

    /// <summary>
    /// 攝影機位置
    /// </summary>
    public void CamreaPos()
    {
        // Sets position, rotation and scale directly with no tween; a LayoutState other than the
        // three listed leaves everything unchanged.
        if (PlayerData.Instance.LayoutState == LayoutState._2_2)
        {
            transform.position = cameraPos.GetChild(0).position;
            transform.rotation = cameraPos.GetChild(0).rotation;
            targetLayout.position = targetPos.GetChild(0).position;
            waterSurface.position = waterPos.GetChild(0).position;
            waterSurface.localScale = waterPos.GetChild(0).localScale;
        }
        else if (PlayerData.Instance.LayoutState == LayoutState._3_3)
        {
            transform.position = cameraPos.GetChild(1).position;
            transform.rotation = cameraPos.GetChild(1).rotation;
            targetLayout.position = targetPos.GetChild(1).position;
            if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
            {
                // Only in Whac_A_Mole mode on the 3x3 and 4x4 layouts, the camera is pulled back
                // one unit along world z after being copied from the anchor; Two2Three and
                // Three2Four tween to the anchor without this offset.
                transform.position += new Vector3(0, 0, -1f);
            }
            waterSurface.position = waterPos.GetChild(1).position;
            waterSurface.localScale = waterPos.GetChild(1).localScale;
        }
        else if (PlayerData.Instance.LayoutState == LayoutState._4_4)
        {
            transform.position = cameraPos.GetChild(2).position;
            transform.rotation = cameraPos.GetChild(2).rotation;
            targetLayout.position = targetPos.GetChild(2).position;
            if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
            {
                transform.position += new Vector3(0, 0, -1f);
            }
            waterSurface.position = waterPos.GetChild(2).position;
            waterSurface.localScale = waterPos.GetChild(2).localScale;
        }
    }

    /// <summary>
    /// 移動到第二階段
    /// </summary>
    public void Two2Three()
    {
        // The DOTween calls start one-second tweens and return immediately; RotateMode.Fast takes
        // the shortest rotation. The water surface is not moved here; ChangeLayout later calls
        // WaterThreePos for that.
        transform.DOMove(cameraPos.GetChild(1).position, 1f);
        transform.DORotate(cameraPos.GetChild(1).rotation.eulerAngles, 1f, RotateMode.Fast);
        targetLayout.DOMove(targetPos.GetChild(1).position, 1f);
    }

    /// <summary>
    /// 移動到第三階段
    /// </summary>
    public void Three2Four()
    {
        // Same tweens as Two2Three, aimed at child 2 for the 4x4 layout; the water is later moved
        // by WaterFourPos.
        transform.DOMove(cameraPos.GetChild(2).position, 1f);
        transform.DORotate(cameraPos.GetChild(2).rotation.eulerAngles, 1f, RotateMode.Fast);
        targetLayout.DOMove(targetPos.GetChild(2).position, 1f);
    }

    public void WaterThreePos()
    {
        // Alpha is set to 0 before the move so the surface is hidden when it jumps, and ShowWater
        // then raises it.
        waterSurface.GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1, 1, 1, 0));
        waterSurface.position = waterPos.GetChild(1).position;
        waterSurface.localScale = waterPos.GetChild(1).localScale;
        StartCoroutine(ShowWater());
    }

    public void WaterFourPos()
    {
        waterSurface.GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1, 1, 1, 0));
        waterSurface.position = waterPos.GetChild(2).position;
        waterSurface.localScale = waterPos.GetChild(2).localScale;
        StartCoroutine(ShowWater());
    }

    private IEnumerator ShowWater()
    {
        // Fifteen steps 0.1 seconds apart set alpha to i * 0.01, so the first step sets 0 again
        // and the last, after about 1.5 seconds, sets 0.14.
        for (int i = 0; i < 15; i++)
        {
            yield return new WaitForSeconds(0.1f);
            waterSurface.GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1, 1, 1, i * 0.01f));
        }
    }

}
