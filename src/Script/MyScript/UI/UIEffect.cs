/*
 * Plays the entrance animations for the game's screens with DOTween. Each public method first
 * snaps its screen's graphics or canvas groups to transparent with zero-duration tweens, and for
 * some also to a start position, then tweens them back to full opacity. Screens with several rows
 * or panels stagger their fade-ins through coroutines started by name, so the timed waits run
 * after the method has returned. The component holds no state beyond the references in its public
 * fields, and it never enables or disables objects, so a caller activates a screen and then calls
 * the matching method.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIEffect : MonoBehaviour {
    // MainScreen
    public RawImage mainScreen_1;
    public Image mainScreen_2;
    public Text mainScreen_3;
    public Image mainScreen_4;
    // SettingScreen
    public RawImage settingScreen_1;
    public Image settingScreen_2;
    public Image settingScreen_3;
    public Image settingScreen_4;
    // StoreScreen
    public RawImage storeScreen_1_1;
    public Image storeScreen_1_2;
    public RawImage storeScreen_2_1;
    public Text storeScreen_2_2;
    public Image storeScreen_2_3;
    public RawImage storeScreen_2_4;
    public RawImage storeScreen_3_1;
    public Text storeScreen_3_2;
    public Image storeScreen_3_3;
    public RawImage storeScreen_3_4;
    public RawImage storeScreen_4_1;
    public Text storeScreen_4_2;
    public Image storeScreen_4_3;
    public RawImage storeScreen_4_4;
    public RawImage storeScreen_5_1;
    public Text storeScreen_5_2;
    public Image storeScreen_5_3;
    public RawImage storeScreen_5_4;
    // ChooseScreen
    public CanvasGroup chooseScreen;
    // WAMScreen
    public CanvasGroup chooseScreen_wam_1;
    public CanvasGroup chooseScreen_wam_2;
    public CanvasGroup chooseScreen_wam_3;
    public CanvasGroup chooseScreen_wam_4;
    // TreasureBox
    public CanvasGroup treasureBoxScreen_1;
    public CanvasGroup treasureBoxScreen_2;
    public CanvasGroup treasureBoxScreen_3;
    // DeathScreen
    public CanvasGroup deathScreen;
    // GetMoneyScreen
    public CanvasGroup getMoneyScreen;
    public CanvasGroup getMoneyScreen_1;
    public CanvasGroup getMoneyScreen_2;
    // SettlementScreen
    public CanvasGroup settlementScreen_1;
    public CanvasGroup settlementScreen_2;
    public CanvasGroup settlementScreen_3;
    public CanvasGroup settlementScreen_4;
    public CanvasGroup settlementScreen_5;
    public CanvasGroup settlementScreen_6;
    // PauseScreen
    public CanvasGroup pauseScreen;


    void Start () {
		
	}
	
	
	void Update () {

    }

    public void MainScreenEffect() {
        // MainScreen_1
        mainScreen_1.transform.DOLocalMoveY(270, 0);
        mainScreen_1.DOFade(0, 0);
        // MainScreen_2
        mainScreen_2.DOFade(0, 0);
        // MainScreen_3
        mainScreen_3.DOFade(0, 0);
        // MainScreen_4
        mainScreen_4.DOFade(0, 0);

        // MainScreen_1
        mainScreen_1.transform.DOLocalMoveY(390, 1.2f);
        mainScreen_1.DOFade(1, 1);
        // MainScreen_2
        mainScreen_2.DOFade(1, 0.5f);
        // MainScreen_3
        mainScreen_3.DOFade(1, 0.5f);
        // MainScreen_4
        mainScreen_4.DOFade(1, 0.5f);
    }

    public void SettingScreenEffect() {
        // SettingScreen_1
        settingScreen_1.DOFade(0, 0);
        // SettingScreen_2
        settingScreen_2.DOFade(0, 0);
        // SettingScreen_3
        settingScreen_3.DOFade(0, 0);
        // SettingScreen_4
        settingScreen_4.DOFade(0, 0);

        // SettingScreen_1
        settingScreen_1.DOFade(1, 0.5f);
        // SettingScreen_2
        settingScreen_2.DOFade(1, 0.5f);
        // SettingScreen_3
        settingScreen_3.DOFade(1, 0.5f);
        // SettingScreen_4
        settingScreen_4.DOFade(1, 0.5f);
    }

    public void StoreScreenEffect() {
        // StoreScreen_1
        storeScreen_1_1.DOFade(0, 0);
        storeScreen_1_2.DOFade(0, 0);
        // StoreScreen_2
        storeScreen_2_1.DOFade(0, 0);
        storeScreen_2_2.DOFade(0, 0);
        storeScreen_2_3.DOFade(0, 0);
        storeScreen_2_4.DOFade(0, 0);
        // StoreScreen_3
        storeScreen_3_1.DOFade(0, 0);
        storeScreen_3_2.DOFade(0, 0);
        storeScreen_3_3.DOFade(0, 0);
        storeScreen_3_4.DOFade(0, 0);
        // StoreScreen_4
        storeScreen_4_1.DOFade(0, 0);
        storeScreen_4_2.DOFade(0, 0);
        storeScreen_4_3.DOFade(0, 0);
        storeScreen_4_4.DOFade(0, 0);
        // StoreScreen_5
        storeScreen_5_1.DOFade(0, 0);
        storeScreen_5_2.DOFade(0, 0);
        storeScreen_5_3.DOFade(0, 0);
        storeScreen_5_4.DOFade(0, 0);

        // A repeat call cancels a stagger still in progress instead of running two interleaved
        // sequences; StopCoroutine with a string only stops coroutines started with a string,
        // which is why both calls use the name.
        StopCoroutine("StoreScreenIE");
        StartCoroutine("StoreScreenIE");
    }

    /// <summary>
    /// Rows 1 and 4 appear at t=0, row 2 at 0.07 s, row 3 at 0.13 s and row 5 at 0.18 s, so with
    /// 0.2 s fades the last row is opaque at about 0.38 s. WaitForSeconds counts scaled time, so a
    /// time scale of zero holds the sequence.
    /// </summary>
    IEnumerator StoreScreenIE() {
        // StoreScreen_1
        storeScreen_1_1.DOFade(1, 0.2f);
        storeScreen_1_2.DOFade(1, 0.2f);
        // StoreScreen_4
        storeScreen_4_1.DOFade(1, 0.2f);
        storeScreen_4_2.DOFade(1, 0.2f);
        storeScreen_4_3.DOFade(1, 0.2f);
        storeScreen_4_4.DOFade(1, 0.2f);
        yield return new WaitForSeconds(0.07f);
        // StoreScreen_2
        storeScreen_2_1.DOFade(1, 0.2f);
        storeScreen_2_2.DOFade(1, 0.2f);
        storeScreen_2_3.DOFade(1, 0.2f);
        storeScreen_2_4.DOFade(1, 0.2f);
        yield return new WaitForSeconds(0.06f);
        // StoreScreen_3
        storeScreen_3_1.DOFade(1, 0.2f);
        storeScreen_3_2.DOFade(1, 0.2f);
        storeScreen_3_3.DOFade(1, 0.2f);
        storeScreen_3_4.DOFade(1, 0.2f);
        yield return new WaitForSeconds(0.05f);
        // StoreScreen_5
        storeScreen_5_1.DOFade(1, 0.2f);
        storeScreen_5_2.DOFade(1, 0.2f);
        storeScreen_5_3.DOFade(1, 0.2f);
        storeScreen_5_4.DOFade(1, 0.2f);
    }

    public void ChooseScreenEffect() {
        chooseScreen.DOFade(0, 0);

        chooseScreen.DOFade(1, 0.5f);
    }

    public void WAMScreenEffect() {
        chooseScreen_wam_1.DOFade(0, 0);
        chooseScreen_wam_2.DOFade(0, 0);
        chooseScreen_wam_3.DOFade(0, 0);
        chooseScreen_wam_4.DOFade(0, 0);

        StopCoroutine("WAMScreenIE");
        StartCoroutine("WAMScreenIE");
    }

    /// <summary>
    /// Each panel starts 0.05 s after the previous one, the last at 0.15 s, so the set is opaque at
    /// about 0.35 s; the final wait only delays the end of the coroutine.
    /// </summary>
    IEnumerator WAMScreenIE() {
        chooseScreen_wam_1.DOFade(1, 0.2f);
        yield return new WaitForSeconds(0.05f);
        chooseScreen_wam_2.DOFade(1, 0.2f);
        yield return new WaitForSeconds(0.05f);
        chooseScreen_wam_3.DOFade(1, 0.2f);
        yield return new WaitForSeconds(0.05f);
        chooseScreen_wam_4.DOFade(1, 0.2f);
        yield return new WaitForSeconds(0.05f);
    }

    public void TreasureBoxEffect() {
        // TreasureBox_1
        treasureBoxScreen_1.DOFade(0, 0);
        // TreasureBox_2
        treasureBoxScreen_2.DOFade(0, 0);
        // TreasureBox_3
        treasureBoxScreen_3.DOFade(0, 0);
        // TreasureBox_2
        treasureBoxScreen_2.transform.DOLocalMoveX(183, 0);
        // TreasureBox_3
        treasureBoxScreen_3.transform.DOLocalMoveX(58, 0);

        // TreasureBox_1
        treasureBoxScreen_1.DOFade(1, 1);
        // TreasureBox_2
        treasureBoxScreen_2.DOFade(1, 1);
        // TreasureBox_3
        treasureBoxScreen_3.DOFade(1, 1);
        // TreasureBox_2
        treasureBoxScreen_2.transform.DOLocalMoveX(-31, 1);
        // TreasureBox_3
        treasureBoxScreen_3.transform.DOLocalMoveX(290, 1);
    }

    public void DeathScreenEffect() {
        // DeathScreen
        deathScreen.DOFade(0, 0);

        deathScreen.DOFade(1, 0.5f);
    }

    public void GetMoneyScreenEffect() {
        // SettlementScreen
        settlementScreen_1.DOFade(0, 0);
        settlementScreen_2.DOFade(0, 0);
        settlementScreen_3.DOFade(0, 0);
        settlementScreen_4.DOFade(0, 0);
        settlementScreen_5.DOFade(0, 0);
        settlementScreen_6.DOFade(0, 0);
        // GetMoneyScreen
        getMoneyScreen.DOFade(0, 0);
        getMoneyScreen_1.DOFade(0, 0);
        getMoneyScreen_2.DOFade(0, 0);
        // Start position for the slide: group 1 later rises from y -566 to y -444, which is 122
        // units over 2 s.
        getMoneyScreen_1.transform.DOLocalMoveY(-566, 0);

        StartCoroutine("GetMoneyScreenIE");
    }

    /// <summary>
    /// The container fades in first, and its children wait the same 0.2 s. CanvasGroup alpha
    /// multiplies down the hierarchy, so a child faded in earlier would still be hidden by its
    /// transparent parent.
    /// </summary>
    IEnumerator GetMoneyScreenIE() {
        getMoneyScreen.DOFade(1, 0.2f);
        yield return new WaitForSeconds(0.2f);
        getMoneyScreen_1.DOFade(1, 0.3f);
        getMoneyScreen_2.DOFade(1, 0.3f);
        getMoneyScreen_1.transform.DOLocalMoveY(-444, 2);
    }

    public void SettlementScreenEffect() {
        // SettlementScreen_1
        settlementScreen_1.DOFade(0, 0);
        settlementScreen_2.DOFade(0, 0);
        settlementScreen_3.DOFade(0, 0);
        settlementScreen_4.DOFade(0, 0);
        settlementScreen_5.DOFade(0, 0);
        settlementScreen_6.DOFade(0, 0);

        StartCoroutine("SettlementScreenIE");
    }

    /// <summary>
    /// Groups 1 and 2 appear together, then groups 3 to 6 follow 0.05 s apart, the last starting at
    /// 0.2 s. Each fade lasts 0.05 s, the same as the gap, so each panel is opaque just as the next
    /// one begins.
    /// </summary>
    IEnumerator SettlementScreenIE() {
        settlementScreen_1.DOFade(1, 0.05f);
        settlementScreen_2.DOFade(1, 0.05f);
        yield return new WaitForSeconds(0.05f);
        settlementScreen_3.DOFade(1, 0.05f);
        yield return new WaitForSeconds(0.05f);
        settlementScreen_4.DOFade(1, 0.05f);
        yield return new WaitForSeconds(0.05f);
        settlementScreen_5.DOFade(1, 0.05f);
        yield return new WaitForSeconds(0.05f);
        settlementScreen_6.DOFade(1, 0.05f);
    }

    public void PauseScreenEffect() {
        // PauseScreen
        pauseScreen.DOFade(0, 0);

        // The pause screen uses a short 0.1 s fade so it appears almost at once.
        pauseScreen.DOFade(1, 0.1f);

        Debug.Log("------------------PauseScreenEffect--------------------------");
    }
}
