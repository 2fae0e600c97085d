/*
 * Fills the target grid. CreateTarget gives each cell of the current layout a random 0 or 1, makes
 * sure at least one is 1, and stores the count in PlayerData.Cell_white. TargetTeachingLevel sets
 * cells from an underscore-separated list. Both go through SetCell, which stores the value in the
 * cell's CellValue and picks its material: 0 inactive, 2 ice, anything else active.
 */
using System.Collections.Generic;
using UnityEngine;

public class TargetCell_Show : MonoBehaviour
{
    private List<Transform> targetList = new List<Transform>(0);

    void Start()
    {
        targetList = Game.Instance.targetList;
    }

    void Update()
    {

    }

    /// <summary>
    /// 随机生成目标：只在当前布局的格子里出白块
    /// </summary>
    public void CreateTarget()
    {
        List<int> layoutCells = InitGame.LayoutCells(PlayerData.Instance.LayoutState);
        int white = 0;
        for (int i = 0; i < targetList.Count; i++)
        {
            // Random.Range with ints excludes the upper bound, so each layout cell gets 0 or 1 and
            // every other cell gets 0.
            int value = layoutCells.Contains(i) ? Random.Range(0, 2) : 0;
            SetCell(i, value);
            white += value;
        }
        if (white == 0)
        {
            // A target with no white cell gets one: if all four 2x2 cells drew 0, one of cells 0,
            // 1, 4 and 5 becomes 1 and the count is 1.
            SetCell(layoutCells[Random.Range(0, layoutCells.Count)], 1);
            white = 1;
        }
        PlayerData.Instance.Cell_white = white;
    }

    //使用新手指导这是关卡
    public void TargetTeachingLevel(string str1)
    {
        string[] strArr = str1.Split('_');
        for (int i = 0; i < strArr.Length; i++)
        {
            SetCell(i, int.Parse(strArr[i]));
        }
    }

    private void SetCell(int i, int value)
    {
        targetList[i].GetComponent<CellValue>().cell_Value = value;
        if (value == 0)
        {
            targetList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
        }
        else if (value == 2)
        {
            targetList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
        }
        else
        {
            targetList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
        }
    }
}
