/*
 * Round-trips dictionaries through SaveDataUtil, which stores each id's data under the id with
 * "save" appended and keeps a second entry under the id with "crc" appended. It also checks that a
 * changed value is refused on load and that a reset leaves nothing to load. Each test clears its
 * ids so no entries are left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class SaveDataTests
{
    [Fact]
    public void SavedDataLoadsBackPerId()
    {
        var data = new Dictionary<string, object> { { "name", "tower" }, { "score", 42 }, { "bricks", new List<object> { "a", 2 } } };
        try
        {
            SaveDataUtil.SaveToPlayerPrefs("testA.one", data);
            SaveDataUtil.SaveToPlayerPrefs("testA.two", new Dictionary<string, object> { { "name", "other" } });
            // The stored string holds the encrypted form, so the plain value does not appear in
            // it.
            Assert.DoesNotContain("tower", PlayerPrefs.GetString("testA.onesave"));
            var loaded = (Dictionary<string, object>)SaveDataUtil.LoadFromPlayerPrefs("testA.one");
            Assert.Equal("tower", loaded["name"]);
            // Whole numbers come back as doubles, including those inside lists.
            Assert.Equal(42.0, loaded["score"]);
            Assert.Equal(new List<object> { "a", 2.0 }, loaded["bricks"]);
            Assert.Equal("other", ((Dictionary<string, object>)SaveDataUtil.LoadFromPlayerPrefs("testA.two"))["name"]);
            // The save is written beside the program, where its next run reads it.
            string file = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json"));
            // Each stored key maps to the same string in the file as in PlayerPrefs.
            Assert.Equal(PlayerPrefs.GetString("testA.onesave"), JsonSerializer.Deserialize<Dictionary<string, string>>(file)["testA.onesave"]);
        }
        finally
        {
            SaveDataUtil.ResetPlayerPrefs("testA.one");
            SaveDataUtil.ResetPlayerPrefs("testA.two");
        }
    }

    [Fact]
    public void ChangedSaveThrowsAndResetLoadsNull()
    {
        SaveDataUtil.SaveToPlayerPrefs("testA.tamper", new Dictionary<string, object> { { "score", 1 } });
        try
        {
            // Encrypting with the game's secret keeps the new value readable, but the "crc" entry
            // still belongs to the old data, so the load throws.
            PlayerPrefs.SetString("testA.tampersave", new StringCrypt(Settings.game.saveSecret).Encrypt("{\"score\":999}"));
            Exception e = Assert.Throws<Exception>(() => SaveDataUtil.LoadFromPlayerPrefs("testA.tamper"));
            Assert.Equal("CRC Hash not correct", e.Message);
        }
        finally
        {
            SaveDataUtil.ResetPlayerPrefs("testA.tamper");
        }
        // After a reset, a load gives null and both keys read back as empty strings.
        Assert.Null(SaveDataUtil.LoadFromPlayerPrefs("testA.tamper"));
        Assert.Equal("", PlayerPrefs.GetString("testA.tampersave"));
        Assert.Equal("", PlayerPrefs.GetString("testA.tampercrc"));
    }
}
