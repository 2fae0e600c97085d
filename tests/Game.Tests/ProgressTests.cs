/*
 * Checks that progress survives a restart. StartManagers builds a bare scene with the game, time
 * and audio managers, points it at a given prefs file and runs one frame. The first test changes
 * PlayerData and the music flag, saves through SaveManager, starts again on the same file and
 * expects each value back. The second checks FileTools' JSON read and write.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ProgressTests
{
    static void StartManagers(string prefs)
    {
        Host.Reset();
        Host.PrefsPath = prefs;
        Host.LoadScene(() =>
        {
            new GameObject("GameManager").AddComponent<GameManager>();
            new GameObject("TimeManager").AddComponent<TimeManager>();
            var audio = new GameObject("AudioManager");
            for (int i = 0; i < 6; i++) audio.AddComponent<AudioSource>();
            audio.AddComponent<AudioManager>();
        });
        Host.Frame();
    }

    [Fact]
    public void SavedProgressIsReadAtTheNextStart()
    {
        string prefs = Path.GetTempFileName();
        // GetTempFileName creates the file, so it is deleted to leave a unique path with nothing
        // saved, which is why the first start shows the default 50 coins.
        File.Delete(prefs);
        StartManagers(prefs);
        Assert.Equal(50, PlayerData.Instance.All_money);
        PlayerData.Instance.All_money = 777;
        PlayerData.Instance.Num_TimeStill = 4;
        PlayerData.Instance.Num_ContinuousLighting = 2;
        PlayerData.Instance.ownAnimal.Add(AnimalSpecies.Cat);
        PlayerData.Instance.AnimalSpecies = AnimalSpecies.Cat;
        AudioManager.Instance.hasMusic = false;
        SaveManager.Instance.SaveData();

        StartManagers(prefs);

        Assert.Equal(777, PlayerData.Instance.All_money);
        Assert.Equal(4, PlayerData.Instance.Num_TimeStill);
        Assert.Equal(2, PlayerData.Instance.Num_ContinuousLighting);
        // Sheep comes first since the list already held it before Cat was added.
        Assert.Equal(new List<AnimalSpecies> { AnimalSpecies.Sheep, AnimalSpecies.Cat }, PlayerData.Instance.ownAnimal);
        Assert.Equal(AnimalSpecies.Cat, PlayerData.Instance.AnimalSpecies);
        Assert.False(AudioManager.Instance.hasMusic);
    }

    [Fact]
    public void FileToolsReadsBackWhatItWroteAndAMissingFileAsEmpty()
    {
        string path = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".json");
        Assert.Equal(string.Empty, FileTools.ReadJson(path));
        FileTools.WriteJson(path, "{\"name\":\"羊\"}");
        FileTools.WriteJson(path, "{\"a\":1}");
        Assert.Equal("{\"a\":1}", FileTools.ReadJson(path));
    }
}
