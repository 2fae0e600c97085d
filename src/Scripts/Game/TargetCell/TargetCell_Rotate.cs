/*
 * Randomly spins the target layout around a pivot that depends on the layout, while a time or
 * endless game at level 7 or above is being played. Each second of play gives a 20 percent chance
 * to start a spin. SpecialState stays at Rotate for the whole spin, which blocks new rolls, and
 * the spin coroutine resets it to General when it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TargetCell_Rotate : MonoBehaviour
{
    private Transform targetLayout;
    private float curTime;
    private List<Transform> targetList = new List<Transform>(0);

    // Start is called before the first frame update
    void Start()
    {
        targetLayout = Game.Instance.targetLayout;
        targetList = Game.Instance.targetList;
    }

    // Update is called once per frame
    void Update()
    {
        Rotate_Tar();
    }

    private void Rotate_Tar()
    {
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            if (PlayerData.Instance.SpecialState != SpecialState.Rotate)
            {
                if (PlayerData.Instance.Level >= 7)
                {
                    if (PlayerData.Instance.GameState == GameState.Start)
                    {
                        // curTime grows only while every check passes. It is reset to zero rather
                        // than reduced by one, so any overshoot past a second is dropped.
                        curTime += Time.deltaTime;
                        if (curTime >= 1)
                        {
                            curTime = 0;
                            // Range with int bounds excludes the upper one and gives 1 to 100, so
                            // 20 of the 100 values start a spin.
                            int _randomRotate = Random.Range(1, 101);
                            if (_randomRotate <= 20)
                            {
                                PlayerData.Instance.SpecialState = SpecialState.Rotate;
                                Rotate_TC();
                            }
                        }
                    }
                }
            }
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            if (PlayerData.Instance.SpecialState != SpecialState.Rotate)
            {
                if (PlayerData.Instance.Level >= 7)
                {
                    if (PlayerData.Instance.GameState == GameState.Start)
                    {
                        curTime += Time.deltaTime;
                        if (curTime >= 1)
                        {
                            curTime = 0;
                            int _randomRotate = Random.Range(1, 101);
                            if (_randomRotate <= 20)
                            {
                                PlayerData.Instance.SpecialState = SpecialState.Rotate;
                                Rotate_TC();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The pivot is element 5 for 3x3, the midpoint of elements 0 and 5 for 2x2, and the midpoint
    /// of elements 10 and 5 for 4x4. The step is an integer from -3 to 3 degrees.
    /// </summary>
    private void Rotate_TC()
    {
        if (PlayerData.Instance.LayoutState == LayoutState._3_3)
        {
            int _randomRotate = Random.Range(-3, 4);
            StartCoroutine(Rotate_(targetLayout, targetList[5].position, _randomRotate));
        }
        else if (PlayerData.Instance.LayoutState == LayoutState._2_2)
        {
            int _randomRotate = Random.Range(-3, 4);
            StartCoroutine(Rotate_(targetLayout, (targetList[0].position + targetList[5].position) / 2,
                _randomRotate));
        }
        else if (PlayerData.Instance.LayoutState == LayoutState._4_4)
        {
            int _randomRotate = Random.Range(-3, 4);
            StartCoroutine(Rotate_(targetLayout, (targetList[10].position + targetList[5].position) / 2,
                _randomRotate));
        }
    }

    private IEnumerator Rotate_(Transform trans, Vector3 pos, int num)
    {
        // Turns num degrees about the world up axis in 90 yielded steps, so the total turn is 90
        // times num. For example, num 2 gives 180 degrees, and num 0 leaves the layout still while
        // it holds the Rotate state.
        for (int i = 0; i < 90; i++)
        {
            trans.RotateAround(pos, Vector3.up, num);
            yield return new WaitForSeconds(0);
        }

        // Clearing the state lets Rotate_Tar roll for another spin.
        PlayerData.Instance.SpecialState = SpecialState.General;
    }
}
