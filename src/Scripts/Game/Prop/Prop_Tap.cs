/*
 * Spends the player's prop counts on two effects, from a click raycast or from the public
 * TimeStillE and ContinuousLightingE calls. Time still either holds the special state for five
 * seconds, or swaps the remaining time for infinity after saving it. Continuous lighting switches
 * on up to three random cells that the target marks '1' but the current grid leaves '0', with a
 * result comparison before and after.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Prop_Tap : MonoBehaviour
{
    private StringBuilder targetStr = new StringBuilder(0);
    private StringBuilder nowStr = new StringBuilder(0);

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Acts only on a left-button press during play. The ray reaches 100 units, hits only layer 13,
    /// and the name of the hit object picks the prop, which is spent only if one is owned and its
    /// effect is not already active.
    /// </summary>
    private void PropTap()
    {
        if (PlayerData.Instance.GameState == GameState.Start)
        {
            if (Input.GetMouseButtonDown(0))
            {
                RaycastHit hit;
                bool isCollider = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),
                    out hit, 100, 1 << 13);
                if (isCollider)
                {
                    if (hit.transform.name == "TimeStill" &&
                        PlayerData.Instance.Num_TimeStill > 0 &&
                        PlayerData.Instance.SpecialState != SpecialState.TimeStill)
                    {
                        PlayerData.Instance.Num_TimeStill -= 1;
                        StartCoroutine(TimeStillSC());
                    }
                    else if (hit.transform.name == "ContinuousLighting" &&
                             PlayerData.Instance.Num_ContinuousLighting > 0 &&
                             PlayerData.Instance.SpecialState != SpecialState.ContinuousLighting)
                    {
                        PlayerData.Instance.Num_ContinuousLighting -= 1;
                        StartCoroutine(ContinuousLightingSC());
                    }
                }
            }
        }
    }

    /// <summary>
    /// This freezes the clock by setting Time_left to infinity and keeping the old value in
    /// temp_Time_Left. The infinity check stops a second use from overwriting the saved time.
    /// </summary>
    public void TimeStillE()
    {
        if (PlayerData.Instance.Num_TimeStill > 0 &&
            PlayerData.Instance.SpecialState != SpecialState.TimeStill)
        {
            if (PlayerData.Instance.GameState == GameState.Start &&
                PlayerData.Instance.Time_left != float.PositiveInfinity)
            {
                PlayerData.Instance.Num_TimeStill -= 1;
                SendMessageToOther.Instance.CustomMission("使用时间道具", string.Empty);
                PlayerData.Instance.temp_Time_Left = PlayerData.Instance.Time_left;
                PlayerData.Instance.Time_left = float.PositiveInfinity;
            }
        }
    }

    /// <summary>
    /// Holds SpecialState at TimeStill for five seconds, which blocks reuse, then returns to
    /// General and asks the time controller to handle the remaining time.
    /// </summary>
    private IEnumerator TimeStillSC()
    {
        PlayerData.Instance.SpecialState = SpecialState.TimeStill;
        yield return new WaitForSeconds(5.0f);


        PlayerData.Instance.SpecialState = SpecialState.General;
        Game.Instance.time_Controller.TimeLeftEvent();
    }

    public void ContinuousLightingE()
    {
        if (PlayerData.Instance.Num_ContinuousLighting > 0 &&
            PlayerData.Instance.SpecialState != SpecialState.ContinuousLighting)
        {
            if (PlayerData.Instance.GameState == GameState.Start)
            {
                PlayerData.Instance.Num_ContinuousLighting -= 1;
                SendMessageToOther.Instance.CustomMission("使用提示道具", string.Empty);
                StartCoroutine(ContinuousLightingSC());
            }
        }
    }

    private IEnumerator ContinuousLightingSC()
    {
        ContinuousLightingEvent();
        yield return new WaitForSeconds(1.0f);
    }

    private void ContinuousLightingEvent()
    {
        Game.Instance.nowCell_Tap.CompareResult();
        List<int> _list = new List<int>(0);
        List<int> _resultList = new List<int>(0);

        targetStr = PlayerData.Instance.TargetStr;
        nowStr = PlayerData.Instance.NowStr;
        // Collects each index where the target has '1' and the current string has '0' at the same
        // position. The inner loop matches only when j equals i. Example: target 1101 and current
        // 0100 give indices 0 and 3.
        for (int i = 0; i < targetStr.Length; i++)
        {
            if (targetStr[i] == '1')
            {
                for (int j = 0; j < nowStr.Length; j++)
                {
                    if (nowStr[j] == '0' && i == j)
                    {
                        _list.Add(i);
                    }
                }
            }
        }

        // Three or fewer candidates are all lit. Otherwise three distinct ones are drawn, and each
        // pick is removed so it cannot repeat.
        if (_list.Count <= 3)
        {
            _resultList = _list;
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                int _index = Random.Range(0, _list.Count);
                _resultList.Add(_list[_index]);
                _list.RemoveAt(_index);
            }
        }

        for (int i = 0; i < _resultList.Count; i++)
        {
            // Each chosen index gets value 1 and the active material in both the now list and the
            // bottom list, so the two stay matched.
            Game.Instance.nowList[_resultList[i]].GetComponent<CellValue>().cell_Value = 1;
            Game.Instance.nowList[_resultList[i]].GetComponent<Renderer>().material =
                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());

            Game.Instance.nowListButtom[_resultList[i]].GetComponent<CellValue>().cell_Value = 1;
            Game.Instance.nowListButtom[_resultList[i]].GetComponent<Renderer>().material =
                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
        }

        Game.Instance.nowCell_Tap.CompareResult();
    }
}
