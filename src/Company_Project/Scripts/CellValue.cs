/*
 * Per-cell behaviour for a grid cell: a DOTween dip and return on tap, a delayed deduction from
 * the player's remaining time, and a lookup of the cell's 1-based position in the Game's current
 * list. Start caches the Game transform, so Num and AddUsedList need Start to have run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class CellValue : MonoBehaviour
{
    private Transform game;
    public int cell_Value;
    public int time_Value = 1;
    // Start is called before the first frame update
    void Start()
    {
        game = Game.Instance.game;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void TapEffects()
    {
        // Moves to local Y -0.1 over 0.1 s, then the callback returns it to 0, a dip of 0.2 s that
        // assumes the rest position is Y 0.
        transform.DOLocalMoveY(-0.1f, 0.1f).SetEase(Ease.Linear).OnComplete(TapEffectsReturns);
        
    }
    public void TapEffectsReturns()
    {
        transform.DOLocalMoveY(0f, 0.1f).SetEase(Ease.Linear);
    }
    void TapEffects3()
    {
        transform.DOLocalMoveY(0f, 0.1f).SetEase(Ease.Linear);
    }
    public void TimeAdd()
    {
        StartCoroutine(TimeAddIE());
    }
    IEnumerator TimeAddIE()
    {
        // After 1 s, subtracts time_Value from PlayerData's Time_left and resets it to 1. Raising
        // time_Value before the delay ends makes that one deduction larger; for example, a value
        // of 3 takes 3 off once.
        yield return new WaitForSeconds(1);
        PlayerData.Instance.Time_left -= time_Value;
        time_Value = 1;
    }
    IEnumerator AddUsedList()
    {
        // After 2 s, records this cell's Num in the usedCell list of the current tapped cell; a
        // cell that is not found adds 0.
        yield return new WaitForSeconds(2);
        Game.Instance.nowCell_Tap.usedCell.Add(Num());
    }

    /// <summary>
    /// Returns the 1-based index of this transform within the first 16 entries of nowList, for
    /// example 5 for nowList[4], or 0 if it is absent. nowList must have at least as many entries
    /// as are checked before a match, or indexing throws.
    /// </summary>
    public int Num()
    {
        if (transform == game.GetComponent<Game>().nowList[0])
        {
            return 1;
        }
        else if (transform == game.GetComponent<Game>().nowList[1])
        {
            return 2;
        }
        else if (transform == game.GetComponent<Game>().nowList[2])
        {
            return 3;
        }
        else if (transform == game.GetComponent<Game>().nowList[3])
        {
            return 4;
        }
        else if (transform == game.GetComponent<Game>().nowList[4])
        {
            return 5;
        }
        else if (transform == game.GetComponent<Game>().nowList[5])
        {
            return 6;
        }
        else if (transform == game.GetComponent<Game>().nowList[6])
        {
            return 7;
        }
        else if (transform == game.GetComponent<Game>().nowList[7])
        {
            return 8;
        }
        else if (transform == game.GetComponent<Game>().nowList[8])
        {
            return 9;
        }
        else if (transform == game.GetComponent<Game>().nowList[9])
        {
            return 10;
        }
        else if (transform == game.GetComponent<Game>().nowList[10])
        {
            return 11;
        }
        else if (transform == game.GetComponent<Game>().nowList[11])
        {
            return 12;
        }
        else if (transform == game.GetComponent<Game>().nowList[12])
        {
            return 13;
        }
        else if (transform == game.GetComponent<Game>().nowList[13])
        {
            return 14;
        }
        else if (transform == game.GetComponent<Game>().nowList[14])
        {
            return 15;
        }
        else if (transform == game.GetComponent<Game>().nowList[15])
        {
            return 16;
        }
        return 0;
    }
}
