/*
 * Grows the board from 2x2 to 3x3 and from 3x3 to 4x4 each time PlayerData raises levelUp. It
 * shares three lists of cell transforms with Game.Instance and reveals new cells one at a time.
 * Each revealed cell is activated, scaled up along z, and gets two short-lived particle copies.
 * The CameraController on Main Camera tweens the view first, and at the end of each reveal
 * coroutine it shows the water for the new size. Coroutines are started by name so that StopIE can
 * stop them by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ChangeLayout : MonoBehaviour 
{

    /// <summary>
    /// The empty lists are replaced in Start by Game.Instance's lists; Show indexes all three by
    /// cell, so each must hold at least 16 entries for the 4x4 reveal, which reaches index 15.
    /// </summary>
    private List<Transform> nowList = new List<Transform>();
    private List<Transform> nowListButtom = new List<Transform>();
    private List<Transform> targetList = new List<Transform>();
    private Transform waterParticle;
    private Transform tempWaterParticle;
    private Transform tempWaterParticle2;
    private Transform _mainCamera;
    // Use this for initialization
    void Start () 
    {
        nowList = Game.Instance.nowList;
        nowListButtom = Game.Instance.nowListButtom;
        targetList = Game.Instance.targetList;
        waterParticle = GameObject.Find("WaterParticle").transform;
        // Subscribed in Start and removed in OnDestroy, so a destroyed component is not left on
        // the levelUp event.
        PlayerData.Instance.levelUp += ChangeLayout_;
        _mainCamera = GameObject.Find("Main Camera").transform;
    }
	
	// Update is called once per frame
	void Update () 
    {
		
	}

    void OnDestroy()
    {
        PlayerData.Instance.levelUp -= ChangeLayout_;
    }

    /// <summary>
    /// 改變格子
    /// </summary>
    public void ChangeLayout_()
    {
        // There is no branch for 4x4, so level-ups past that size do nothing. LayoutState is
        // updated before the animations start, so other code sees the new layout immediately.
        if (PlayerData.Instance.LayoutState == LayoutState._2_2)
        {
            PlayerData.Instance.LayoutState = LayoutState._3_3;
            _mainCamera.GetComponent<CameraController>().Two2Three();
            // Started by string name because StopIE stops these coroutines with
            // StopCoroutine(string).
            StartCoroutine("Two2Three_Show");
        }
        else if (PlayerData.Instance.LayoutState == LayoutState._3_3)
        {
            PlayerData.Instance.LayoutState = LayoutState._4_4;
            _mainCamera.GetComponent<CameraController>().Three2Four();
            StartCoroutine("Three2Four_Show");
        }
    }

    /// <summary>
    /// 2x2 變 3x3
    /// </summary>
    /// <returns></returns>
    private IEnumerator Two2Three_Show()
    {
        // Reveals cells 8, 9, 10, 6, 2 at 0.3-second intervals, then moves the water after about
        // 1.5 seconds.
        Show(8);
        yield return new WaitForSeconds(0.3f);
        Show(9);
        yield return new WaitForSeconds(0.3f);
        Show(10);
        yield return new WaitForSeconds(0.3f);
        Show(6); 
        yield return new WaitForSeconds(0.3f);
        Show(2);
        yield return new WaitForSeconds(0.3f);
        _mainCamera.GetComponent<CameraController>().WaterThreePos();
    }

    /// <summary>
    /// 3x3 變 4x4
    /// </summary>
    /// <returns></returns>
    private IEnumerator Three2Four_Show()
    {
        // Reveals seven cells at 0.3-second intervals, then moves the water after about 2.1
        // seconds.
        Show(12);
        yield return new WaitForSeconds(0.3f);
        Show(13);
        yield return new WaitForSeconds(0.3f);
        Show(14);
        yield return new WaitForSeconds(0.3f);
        Show(15);
        yield return new WaitForSeconds(0.3f);
        Show(11);
        yield return new WaitForSeconds(0.3f);
        Show(7);
        yield return new WaitForSeconds(0.3f);
        Show(3);
        yield return new WaitForSeconds(0.3f);
        _mainCamera.GetComponent<CameraController>().WaterFourPos();
    }

    /// <summary>
    /// 停止變換
    /// </summary>
    public void StopIE()
    {
        // Halts any remaining reveals and the water call; cells that were already shown stay
        // active.
        StopCoroutine("Two2Three_Show");
        StopCoroutine("Three2Four_Show");
    }

    private void Show(int i)
    {
        // Z scale starts at 0 so the DOScaleZ tweens below grow each piece to 1 over 0.3 seconds,
        // the same as the reveal interval.
        targetList[i].transform.localScale = new Vector3(1f, 1f, 0f);
        nowList[i].transform.localScale = new Vector3(1f, 1f, 0f);
        nowListButtom[i].transform.localScale = new Vector3(1f, 1f, 0f);
        targetList[i].gameObject.SetActive(true);
        nowList[i].gameObject.SetActive(true);
        nowListButtom[i].gameObject.SetActive(true);
        targetList[i].transform.DOScaleZ(1, 0.3f);
        nowList[i].transform.DOScaleZ(1, 0.3f);
        nowListButtom[i].transform.DOScaleZ(1, 0.3f);
        // The particle copies are rotated -90 degrees about x and destroyed after one second; the
        // temp fields only keep the latest pair.
        tempWaterParticle = Instantiate(waterParticle, nowList[i].position, Quaternion.Euler(-90f, 0f, 0f));
        tempWaterParticle2 = Instantiate(waterParticle, targetList[i].position, Quaternion.Euler(-90f, 0f, 0f));
        Destroy(tempWaterParticle.gameObject, 1f);
        Destroy(tempWaterParticle2.gameObject, 1f);
    }

}
