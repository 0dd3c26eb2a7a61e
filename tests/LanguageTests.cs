/*
 * Checks language lookups and labels. TextMeshPro and UI labels must show a looked-up string and
 * redraw when the input profile changes. A temporary XML language file in Resources/Language is
 * loaded right to left and then replaced by the default language, after which replacements and the
 * XML writer are tested. Both tests restore the global replacement, the language and the profile
 * in finally, because these managers are shared singletons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class LanguageTests
{
    /// <summary>
    /// Setting the global value to "#N#" itself makes text show the placeholder unchanged.
    /// </summary>
    private static void SetGlobalN(string value) =>
        LanguageManager.instance.RegisterGlobalReplacements(new Dictionary<string, string> { { "#N#", value } });

    [Fact]
    public void LabelsShowTheirTextAndRefreshOnProfileChange()
    {
        Host.Boot();
        SetGlobalN("#N#");
        string profile = InputViewManager.instance.profile;
        var go = new GameObject("testA label");
        TextMeshPro text = go.AddComponent<TextMeshPro>();
        go.AddComponent<LanguageLabel>().languageID = "BRICKS_LEFT";
        var uiGo = new GameObject("testA ui label");
        TextMeshProUGUI uiText = uiGo.AddComponent<TextMeshProUGUI>();
        uiGo.AddComponent<UILanguageLabel>().languageID = "BRICKS_LEFT";
        try
        {
            Engine.RunFrame();
            Assert.Equal("#N# bricks left", text.text);
            Assert.Equal("#N# bricks left", uiText.text);
            SetGlobalN("7");
            // The labels are read straight after SetProfile without running a frame, so the new
            // text must already be in place when SetProfile returns.
            InputViewManager.instance.SetProfile("testA profile");
            Assert.Equal("7 bricks left", text.text);
            Assert.Equal("7 bricks left", uiText.text);
        }
        finally
        {
            SetGlobalN("#N#");
            UnityEngine.Object.Destroy(go);
            UnityEngine.Object.Destroy(uiGo);
            InputViewManager.instance.SetProfile(profile);
        }
    }

    [Fact]
    public void LoaderFallsBackReversesReplacesAndWritesXml()
    {
        Host.Boot();
        LanguageManager lang = LanguageManager.instance;
        string file = Path.Combine(AppContext.BaseDirectory, "Resources", "Language", "testa.xml");
        // The C# "\\n" writes a literal backslash-n into the file.
        File.WriteAllText(file, "<language><lookup><key>RTL</key><translation>ab [cd] {ef}\\n</translation></lookup>" +
            "<lookup><key>OPEN</key><translation>a [b</translation></lookup></language>");
        try
        {
            // Right to left: brackets keep their reading order; a literal \n becomes a newline.
            lang.LoadLanguage("testa", true);
            // Reversing "ab [cd] {ef}\n" while keeping each bracketed group in reading order gives
            // "\n{ef} [cd] ba".
            Assert.Equal("\n{ef} [cd] ba", lang.GetById("RTL"));
            Assert.Equal("b[ a", lang.GetById("OPEN")); // an unclosed bracket is reversed with the rest
            // Ids missing from the loaded file are absent, with no fallback to the default
            // language for each key.
            Assert.False(lang.HasId("TITLE"));

            // No file: the default language, not reversed.
            lang.LoadLanguage("testa-none", true);
            Assert.Equal(Language.EN, lang.currentLanguage);
            Assert.Equal("Tower Builder", lang.GetById("TITLE"));
            // An unknown id comes back wrapped in percent signs.
            Assert.Equal("%testA_MISSING%", lang.GetById("testA_MISSING"));
            Assert.True(lang.HasId("GAME_MODES"));
            Assert.Equal("", lang.GetById("GAME_MODES"));
            // The expected value is the sorted set of distinct characters in the default texts for
            // the title, "Play" and the bricks-left line.
            Assert.Equal(string.Concat("Tower BuilderPlay#N# bricks left".Distinct().OrderBy(c => c)), lang.GetUniqueCharacters(true));

            // The caller's replacement wins over a global one with the same key.
            SetGlobalN("5");
            Assert.Equal("5 bricks left", lang.GetById("BRICKS_LEFT"));
            Assert.Equal("9 bricks left", lang.GetById("BRICKS_LEFT", new Dictionary<string, string> { { "#N#", "9" } }));

            // OutputXML writes only registered ids, in order, then starts over.
            lang.OutputXML();
            lang.RegisterLanguage("TESTA_B", "b");
            lang.RegisterLanguage("TESTA_A", "1\n2");
            Assert.Equal("<lookup>\n\t<key>TESTA_B</key>\n\t<translation>b</translation>\n</lookup>\n" +
                "<lookup>\n\t<key>TESTA_A</key>\n\t<translation>1\\n2</translation>\n</lookup>\n", lang.OutputXML());
            Assert.Equal("", lang.OutputXML());
        }
        finally
        {
            File.Delete(file);
            SetGlobalN("#N#");
            lang.LoadLanguage(Language.EN);
        }
    }
}
