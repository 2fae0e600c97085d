/*
 * Drives the board's cell contents by setting each cell's CellValue and repainting it. Value 0
 * gets the inactive material, 1 and 3 the active one, and 2 the ice one; each change is applied to
 * a top cell and its partner. Time and endless modes seed the whole board in one pass against
 * targetList. Whac-a-mole and music modes spawn single cells at indices picked by ChooseCell, and
 * each spawned cell gets a one-second coroutine that reverts it and adjusts Time_left if it is
 * still in its spawned state. ReadNowCellValue writes the board to an underscore-joined string,
 * and UseNowCellValue and NowTeachingLevel apply such a string back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NowCell_Show : MonoBehaviour
{
    /// <summary>
    /// Top cells of the board. After Start this is the same list instance as Game.Instance.nowList,
    /// so value and material changes made here are the board state.
    /// </summary>
    List<Transform> nowList = new List<Transform>();
    /// <summary>
    /// Partner cells repainted alongside nowList at the same index. The restore coroutines instead
    /// repaint whatever nowCell_Tap.CorrespondCell returns.
    /// </summary>
    List<Transform> nowListButtom = new List<Transform>();
    /// <summary>
    /// Pattern read by the time and endless seeding. Its Count bounds their loops, so nowList and
    /// nowListButtom need at least as many entries.
    /// </summary>
    List<Transform> targetList = new List<Transform>();

    /// <summary>
    /// One-based cell numbers currently free for ChooseCell. A number is removed when drawn and
    /// re-added by AddNum 1.2 s later.
    /// </summary>
    public List<int> canUsedCell = new List<int>(){1,2,3,5,6,7,9,10,11};
    /// <summary>
    /// Fixed draw pool for ChooseCell. Minus one, these give the indices 0,1,2,4,5,6,8,9,10, the
    /// same nine that the 3x3 branch of the seeding loops accepts.
    /// </summary>
    public int[] nums = {1,2,3,5,6,7,9,10,11};

    /// <summary>
    /// Used by the restore coroutines to find the cell paired with a top cell.
    /// </summary>
    NowCell_Tap nowCell_Tap;
    /// <summary>
    /// Takes the board lists by reference from Game.Instance, replacing the empty initial lists.
    /// Every other method here indexes them, so none of them should run before Start.
    /// </summary>
    void Start()
    {
        this.nowList = Game.Instance.nowList;
        this.nowListButtom = Game.Instance.nowListButtom;
        this.targetList = Game.Instance.targetList;

        this.nowCell_Tap = Game.Instance.nowCell_Tap;
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Seeds the board in one pass. From level 3 a cell whose target is 1 may become ice (2), and
    /// from level 6 a cell whose target is 0 may become an extra active cell (1). Both counters are
    /// reset first, so their limits apply per call.
    /// </summary>
    public void CreateCell_TimeMode()
    {

        PlayerData.Instance.Num_ice = 0;
        PlayerData.Instance.Num_disturb = 0;

        for (int i = 0; i < this.targetList.Count; i++)
        {
            // Num_ice is tested before it is incremented, so counter values 0 through 5 pass and
            // up to six ice cells can appear in one pass.
            if(this.targetList[i].GetComponent<CellValue>().cell_Value == 1 && PlayerData.Instance.Level >= 3 && PlayerData.Instance.Num_ice <= 5)
            {
                int num1 = UnityEngine.Random.Range(1,101);
                // Hit chance is min(25 + 5*(Level-3), 50) percent minus one, because num1 runs
                // 1..100 and the test is strict. Level 3 gives threshold 25, so 24 of 100 draws
                // hit; from Level 8 the threshold is capped at 50, giving 49 hits.
                if(num1 < ((25 + 5 * (PlayerData.Instance.Level - 3) < 50) ? (25 + 5 * (PlayerData.Instance.Level - 3)) : 50))
                {
                    // Only nowList's value changes; targetList is read here, never written.
                    this.nowList[i].GetComponent<CellValue>().cell_Value = 2;
                    PlayerData.Instance.Num_ice++;
                    this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
                    this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
                }

            }
            else if(this.targetList[i].GetComponent<CellValue>().cell_Value == 0 && PlayerData.Instance.Level >= 6 && PlayerData.Instance.Num_disturb <= 5)
            {
                // Extra active cells are added only while Cell_white is within the layout's limit
                // (7 for 3x3, 2 for 2x2, 14 for 4x4), and only on the indices that layout checks.
                if(PlayerData.Instance.LayoutState == LayoutState._3_3 && PlayerData.Instance.Cell_white <= 7)
                {
                    if(i==0 || i==1 || i==2 || i==4 || i==5|| i==6 || i==8 || i==9 || i==10)
                    {
                        int num2 = UnityEngine.Random.Range(1,101);
                        // Same capped chance as the ice roll. At Level 6, the earliest level that
                        // reaches here, the threshold is 40, so 39 of 100 draws hit.
                        if(num2 < ((25 + 5 * (PlayerData.Instance.Level - 3) < 50) ? (25 + 5 * (PlayerData.Instance.Level - 3)) : 50))
                        {
                            this.nowList[i].GetComponent<CellValue>().cell_Value = 1;
                            this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            PlayerData.Instance.Num_disturb += 1;
                        }
                        continue;
                    }
                }
                else if(PlayerData.Instance.LayoutState == LayoutState._2_2 && PlayerData.Instance.Cell_white <= 2)
                {
                    if(i==0 || i==1 || i==4 || i==5)
                    {
                        int num3 = UnityEngine.Random.Range(1,101);
                        if(num3 < ((25 + 5 * (PlayerData.Instance.Level - 3) < 50) ? (25 + 5 * (PlayerData.Instance.Level - 3)) : 50))
                        {
                            this.nowList[i].GetComponent<CellValue>().cell_Value = 1;
                            this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            PlayerData.Instance.Num_disturb += 1;
                        }
                        continue;
                    }
                }
                else if(PlayerData.Instance.LayoutState == LayoutState._4_4 && PlayerData.Instance.Cell_white <= 14)
                {
                    // Every index from 0 to 15 passes, so in the 4x4 layout any cell with target 0
                    // is a candidate.
                    if(i==0 || i==1 || i==2 || i==3 || i==4 || i==5 || i==6 
                    || i==7 || i==8 || i==9 || i==10 || i==11 || i==12 || i==13 || i==14|| i==15)
                    {
                        int num1 = UnityEngine.Random.Range(1,101);
                        if(num1 < ((25 + 5 * (PlayerData.Instance.Level - 3) < 50) ? (25 + 5 * (PlayerData.Instance.Level - 3)) : 50))
                        {
                            this.nowList[i].GetComponent<CellValue>().cell_Value = 1;
                            this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            PlayerData.Instance.Num_disturb += 1;
                        }
                    }
                }
            }
        }
    }


    //无尽模式创建
    public void CreateCell_EndlessMode()
    {

        // Endless mode uses exactly the same rules, chances and limits as CreateCell_TimeMode. The
        // two bodies are identical and stay in step only if they are edited together. The counters
        // are reset so the per-call caps start from zero.
        PlayerData.Instance.Num_ice = 0;
        PlayerData.Instance.Num_disturb = 0;

        for (int i = 0; i < this.targetList.Count; i++)
        {
            // Ice is rolled from level 3 with at most six per pass, using the same threshold
            // formula as time mode.
            if(this.targetList[i].GetComponent<CellValue>().cell_Value == 1 && PlayerData.Instance.Level >= 3 && PlayerData.Instance.Num_ice <= 5)
            {
                int num1 = UnityEngine.Random.Range(1,101);
                if(num1 < ((25 + 5 * (PlayerData.Instance.Level - 3) < 50) ? (25 + 5 * (PlayerData.Instance.Level - 3)) : 50))
                {
                    this.nowList[i].GetComponent<CellValue>().cell_Value = 2;
                    PlayerData.Instance.Num_ice++;
                    this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
                    this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
                }

            }
            else if(this.targetList[i].GetComponent<CellValue>().cell_Value == 0 && PlayerData.Instance.Level >= 6 && PlayerData.Instance.Num_disturb <= 5)
            {
                // The extra-cell branch requires level 6 or higher and a Cell_white value within
                // the limit of the current layout.
                if(PlayerData.Instance.LayoutState == LayoutState._3_3 && PlayerData.Instance.Cell_white <= 7)
                {
                    if(i==0 || i==1 || i==2 || i==4 || i==5|| i==6 || i==8 || i==9 || i==10)
                    {
                        int num2 = UnityEngine.Random.Range(1,101);
                        if(num2 < ((25 + 5 * (PlayerData.Instance.Level - 3) < 50) ? (25 + 5 * (PlayerData.Instance.Level - 3)) : 50))
                        {
                            this.nowList[i].GetComponent<CellValue>().cell_Value = 1;
                            this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            PlayerData.Instance.Num_disturb += 1;
                        }
                        continue;
                    }
                }
                else if(PlayerData.Instance.LayoutState == LayoutState._2_2 && PlayerData.Instance.Cell_white <= 2)
                {
                    if(i==0 || i==1 || i==4 || i==5)
                    {
                        int num3 = UnityEngine.Random.Range(1,101);
                        if(num3 < ((25 + 5 * (PlayerData.Instance.Level - 3) < 50) ? (25 + 5 * (PlayerData.Instance.Level - 3)) : 50))
                        {
                            this.nowList[i].GetComponent<CellValue>().cell_Value = 1;
                            this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            PlayerData.Instance.Num_disturb += 1;
                        }
                        continue;
                    }
                }
                else if(PlayerData.Instance.LayoutState == LayoutState._4_4 && PlayerData.Instance.Cell_white <= 14)
                {
                    if(i==0 || i==1 || i==2 || i==3 || i==4 || i==5 || i==6 
                    || i==7 || i==8 || i==9 || i==10 || i==11 || i==12 || i==13 || i==14|| i==15)
                    {
                        int num1 = UnityEngine.Random.Range(1,101);
                        if(num1 < ((25 + 5 * (PlayerData.Instance.Level - 3) < 50) ? (25 + 5 * (PlayerData.Instance.Level - 3)) : 50))
                        {
                            this.nowList[i].GetComponent<CellValue>().cell_Value = 1;
                            this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            PlayerData.Instance.Num_disturb += 1;
                        }
                    }
                }
            }
        }
    }


    //创建单元格块-打地鼠
    public void CreateCell_Whac_A_Mole()
    {
        // Spawns at most one cell per call, and only once CurTime exceeds 0.5. The spawn zeroes
        // CurTime, so the next spawn waits until CurTime exceeds 0.5 again.
        if(PlayerData.Instance.CurTime > 0.5f)
        {
            CreateCell_Whac_A_Mole_();

        }
    }


    //创建单元格块-打地鼠
    private void CreateCell_Whac_A_Mole_()
    {
        // Reset before anything is chosen, so the gate in CreateCell_Whac_A_Mole closes at once.
        PlayerData.Instance.CurTime = 0;

        //简单模式
        if(PlayerData.Instance.DifficultState == DifficultState.Easy)
        {
            // Easy spawns plain cells while Num_tap is 5 or less. After that the ice threshold is
            // min(5*(Num_tap-5)+10, 30): Num_tap 6 gives 15 (14 hits in 100), and Num_tap 9
            // reaches the cap of 30.
            if(PlayerData.Instance.Num_tap<=5)
            {
                CreateNormal();
            }
            else
            {
                int val = UnityEngine.Random.Range(1,101);
                if(val < ((5 * (PlayerData.Instance.Num_tap - 5) + 10) < 30 ? (5 * (PlayerData.Instance.Num_tap - 5) + 10) : 30))
                {CreateIce();}
                else
                {CreateNormal();}
            }
        }
        //中等难度加载
        else if(PlayerData.Instance.DifficultState == DifficultState.Medium)
        {
            // Medium spawns plain cells up to Num_tap 4. From 5 to 7 it rolls ice with threshold
            // min(5*(Num_tap-4)+10, 30), for example 15 at Num_tap 5 and 25 at Num_tap 7.
            if(PlayerData.Instance.Num_tap <= 4)
            {
                CreateNormal();
            }
            else if(PlayerData.Instance.Num_tap <= 7)
            {
                int val = UnityEngine.Random.Range(1,101);
                if(val < ((5 * (PlayerData.Instance.Num_tap-4) + 10) < 30 ? (5 * (PlayerData.Instance.Num_tap-4) + 10) : 30))
                {CreateIce();}
                else
                {CreateNormal();}
            }
            else
            {
                // From Num_tap 8 the draw is split into bands: 1..24 gives a punishment cell
                // (24%), then values below min(5*(Num_tap-4)+35, 55) give ice. At Num_tap 8 that
                // threshold is 55, so 25..54 is ice (30%) and 55..100 is plain (46%).
                int val = UnityEngine.Random.Range(1,101);
                if(val < 25)
                {CreatePunishment();}
                else if(val < ((5 * (PlayerData.Instance.Num_tap-4) + 35) < 55 ? (5 * (PlayerData.Instance.Num_tap-4) + 35) : 55))
                {CreateIce();}
                else
                {CreateNormal();}
            }
        }
        //困难模式加载
        else if(PlayerData.Instance.DifficultState == DifficultState.Hard)
        {
            // Hard follows the medium scheme one tap earlier: plain up to Num_tap 3, then an ice
            // threshold of 15 at Num_tap 4 that reaches the cap of 30 at Num_tap 7.
            if(PlayerData.Instance.Num_tap <= 3)
            {
                CreateNormal();
            }
            else if(PlayerData.Instance.Num_tap <= 7)
            {
                int val = UnityEngine.Random.Range(1,101);
                if(val < ((5 * (PlayerData.Instance.Num_tap-3) + 10) < 30 ? (5 * (PlayerData.Instance.Num_tap-3) + 10 ) : 30))
                {CreateIce();}
                else
                {CreateNormal();}
            }
            else
            {
                // The punishment band is still 1..24. The ice threshold min(5*(Num_tap-3)+35, 55)
                // is already capped at Num_tap 8, where 60 clamps to 55.
                int val = UnityEngine.Random.Range(1,101);
                if(val < 25)
                {CreatePunishment();}
                else if(val < ((5 * (PlayerData.Instance.Num_tap-3) + 35) < 55 ? (5 * (PlayerData.Instance.Num_tap-3) + 35) : 55))
                {CreateIce();}
                else
                {CreateNormal();}
            }
        }
        else
        {
            // Any other difficulty skips the tap ramp: 1..20 builds a punishment cell inline (20%)
            // and everything else a plain cell. Since val is at most 100, the second test always
            // passes.
            int val = UnityEngine.Random.Range(1,101);
            if(val <= 20)
            {
                int choose = ChooseCell();

                this.nowList[choose].GetComponent<CellValue>().cell_Value = 3;
                this.nowList[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                this.nowListButtom[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                // Raises the cell's first child half a unit above it, as CreatePunishment does;
                // PunishmentCellRestore parks it far away again.
                this.nowList[choose].GetChild(0).position = this.nowList[choose].position + new Vector3(0,0.5f,0);

                StartCoroutine(PunishmentCellRestore(this.nowList[choose]));
            }
    
            else if(val <= 100)
            {
                int choose = ChooseCell();

                this.nowList[choose].GetComponent<CellValue>().cell_Value = 1;
                this.nowList[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                this.nowListButtom[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                StartCoroutine(NormalCellRestore(this.nowList[choose]));
            }
        }
    }


    //创建方块
    private void CreateNormal()
    {
        // Activates one free cell and schedules its revert. ChooseCell's 1.2 s lock outlasts the 1
        // s revert, so the same index is not drawn again while its coroutine is pending.
        int choose = ChooseCell();
        this.nowList[choose].GetComponent<CellValue>().cell_Value = 1;
        this.nowList[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
        this.nowListButtom[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
        StartCoroutine(NormalCellRestore(this.nowList[choose]));
    }
    //创建惩罚块(hard、medium)
    private void CreatePunishment()
    {
        // Value 3 uses the active material like a plain cell; the raised first child is what sets
        // it apart visually.
        int choose = ChooseCell();

        this.nowList[choose].GetComponent<CellValue>().cell_Value = 3;
        this.nowList[choose].GetChild(0).position = this.nowList[choose].position + new Vector3(0,0.5f,0);
        this.nowList[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
        this.nowListButtom[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
        StartCoroutine(PunishmentCellRestore(this.nowList[choose]));
    }

    /// <summary>
    /// After one second, reverts the cell only if it is still 3. Unlike the plain and ice reverts,
    /// an expiring punishment cell leaves Time_left unchanged.
    /// </summary>
    private IEnumerator PunishmentCellRestore(Transform trans)
    {
        yield return new WaitForSeconds(1);
        if(trans.GetComponent<CellValue>().cell_Value == 3)
        {
            trans.GetComponent<CellValue>().cell_Value = 0;
            trans.GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
            this.nowCell_Tap.CorrespondCell(trans).GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
            // Moves the marker child far out of view instead of disabling it.
            trans.GetChild(0).position = new Vector3(-100,-100,-100);
        }
    }
    //创建冰单元格
    private void CreateIce()
    {
        // Ice cells get the ice material on both cells and IceCellRestore, which treats their
        // outcome differently from plain cells.
        int choose = ChooseCell();

        this.nowList[choose].GetComponent<CellValue>().cell_Value = 2;
        this.nowList[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
        this.nowListButtom[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
        StartCoroutine(IceCellRestore(this.nowList[choose]));
    }

    /*方法 Coroutine  还原正常单元格
    method，还原一个方块*/
    private IEnumerator NormalCellRestore(Transform trans)
    {
        // Waits one second, then checks the value. If it is still 1, the cell was left alone, so
        // Time_left drops by one and both cells are painted inactive. Any other value means
        // something else changed it, and nothing is done.
        yield return new WaitForSeconds(1);
        if(trans.GetComponent<CellValue>().cell_Value == 1)
        {
            trans.GetComponent<CellValue>().cell_Value = 0;
            PlayerData.Instance.Time_left--;
            trans.GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
            this.nowCell_Tap.CorrespondCell(trans).GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
        }

    }

    /*方法 Coroutine  还原冰单元格
    method，还原一个方块*/
    private IEnumerator IceCellRestore(Transform trans)
    {
        // If the value is still 2 after one second, the ice cell expires with a one-point
        // Time_left loss, like a plain cell.
        yield return new WaitForSeconds(1);
        if(trans.GetComponent<CellValue>().cell_Value == 2)
        {
            trans.GetComponent<CellValue>().cell_Value = 0;
            PlayerData.Instance.Time_left--;
            trans.GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
            this.nowCell_Tap.CorrespondCell(trans).GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
        }

        else if(trans.GetComponent<CellValue>().cell_Value == 0)
        {
            PlayerData.Instance.Time_left+=2;
            trans.GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
            this.nowCell_Tap.CorrespondCell(trans).GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
        } 
    }


    /// <summary>
    /// Spawns one plain cell per call with no CurTime gate, so pacing depends on the caller. The
    /// cell reverts after one second as in CreateNormal.
    /// </summary>
    public void CreateCell_MusicMode()
    {

        int choose = ChooseCell();
        this.nowList[choose].GetComponent<CellValue>().cell_Value = 1;
        this.nowList[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
        this.nowListButtom[choose].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());

        StartCoroutine(NormalCellRestore(this.nowList[choose]));
    }


    //随机选择单元格
    public int ChooseCell()
    {
        // Keeps drawing from nums until it hits a number that is still in canUsedCell. While
        // canUsedCell holds only values from nums, the loop ends once a free number is drawn,
        // which can take several tries when few are free.
        while(this.canUsedCell.Count > 0)
        {
            int num = nums[UnityEngine.Random.Range(0,nums.Length)];
            for(int i = 0;i < this.canUsedCell.Count;i++)
            {
                if(num == this.canUsedCell[i])
                {
                    // Locks the number before returning, and AddNum frees it 1.2 s later. The
                    // result is zero-based: a drawn 5 gives index 4.
                    this.canUsedCell.Remove(num);
                    StartCoroutine(AddNum(num)); 
                    return num-1;
                }
            }
        }   

        // Reached only when canUsedCell is empty; 100 is then returned as the index.
        return 100;
    }

    private IEnumerator AddNum(int num)
    {
        // 1.2 s is longer than the 1 s restore coroutines, so a cell's revert runs before its
        // index can be drawn again.
        yield return new WaitForSeconds(1.2f);
        this.canUsedCell.Add(num);
    }

    //读取所有快当前状态
    public void ReadNowCellValue()
    {
        // Builds an underscore-joined list of every nowList value in order, so values 0,1,2 give
        // "0_1_2". An empty nowList stores an empty string.
        string str = string.Empty;
        for(int i=0;i <this.nowList.Count;i++)
        {
            if(i == 0)
            {
                str = this.nowList[i].GetComponent<CellValue>().cell_Value.ToString();
            }

            else
            {
                str = str +"_"+ this.nowList[i].GetComponent<CellValue>().cell_Value.ToString();
            }
        }
        PlayerData.Instance.saveLevelInfo=str;
    }

    //使用复盘功能,还原nowList每个单元格的状态
    public void UseNowCellValue()
    {
        // Parses saveLevelInfo back by position: token i sets cell i and both of its materials.
        // Tokens other than 0..3 are skipped, leaving that cell as it was. The string needs no
        // more tokens than nowList has cells.
        string[] strArr = PlayerData.Instance.saveLevelInfo.Split('_');
        for(int i=0;i <strArr.Length;i++ )
        {
            if(strArr[i] == "0")
            {
                this.nowList[i].GetComponent<CellValue>().cell_Value=0;
                this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
            }
            else if(strArr[i] == "1")
            {
                this.nowList[i].GetComponent<CellValue>().cell_Value=1;
                this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
            }
            else if(strArr[i] == "2")
            {
                this.nowList[i].GetComponent<CellValue>().cell_Value=2;
                this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
                this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
            }
            else if(strArr[i] == "3")
            {
                // No restore coroutine is started and the first child is not raised, so only the
                // value and material of a punishment cell come back.
                this.nowList[i].GetComponent<CellValue>().cell_Value=3;
                this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
            }
        }

    }


    //使用新手指导这是关卡
    public void NowTeachingLevel(string str1)
    {
        // Applies a caller-supplied pattern in the same underscore format as saveLevelInfo, with
        // the same per-token handling. str1 must have no more tokens than nowList has cells.
        string[] strArr = str1.Split('_');
        for(int i=0;i <strArr.Length;i++ )
        {
            if(strArr[i] == "0")
            {
                this.nowList[i].GetComponent<CellValue>().cell_Value=0;
                this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
            }
            else if(strArr[i] == "1")
            {
                this.nowList[i].GetComponent<CellValue>().cell_Value=1;
                this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
            }
            else if(strArr[i] == "2")
            {
                this.nowList[i].GetComponent<CellValue>().cell_Value=2;
                this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
                this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.IceMaterialPath());
            }
            else if(strArr[i] == "3")
            {
                this.nowList[i].GetComponent<CellValue>().cell_Value=3;
                this.nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                this.nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
            }
        }



    }


}
