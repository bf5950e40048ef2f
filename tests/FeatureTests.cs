/*
 * Tests each feature of the screen, each time building a fresh scene and driving it with the same
 * handler lines the console loop takes. The SceneTest base class gives every test an empty save
 * folder, English unless the test changes it, and captured output, which the sound, ad and link
 * checks read. Part and Table read GameGUIManager's private fields, so assertions compare the text
 * with the parts it was built from. Building a second scene in a test rereads what the first one
 * saved.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One short test for each feature, through the scene that example/ builds.
public class FeatureTests : SceneTest
{
	[Fact]
	public void FirstStartSavesEveryCategoryAndShowsTheDefaultsInTheSystemLanguage()
	{
		// The language is set before Build, overriding the base class's English.
		Application.systemLanguage = SystemLanguage.Japanese;
		Scene scene = Scene.Build();

		Assert.True(ES3.KeyExists(Define.B_VERSION_00) && ES3.KeyExists(Define.B_VERSION_01));
		Assert.All(scene.LayerToggles.Concat(scene.DiscToggles), toggle => Assert.True(toggle.isOn));
		Assert.True(scene.Panels["TitlePolicyJp"].activeSelf);
		Assert.False(scene.Panels["TitlePolicyEn"].activeSelf);
		// The default text joins layer, disc with its empty frame, and driver with dots.
		Assert.Equal("ウイニングヴァルキリー.12.Vl", scene.Text.text);
	}

	[Fact]
	public void CreateByebladeRerollsEveryFrameForOneAndAHalfSecondsThenKeepsTheLastRoll()
	{
		Scene scene = Scene.Build();
		HashSet<string> texts = new HashSet<string>();
		// Spin records the text on each of the 90 frames of the 1.5 s roll.
		Spin(scene, () => texts.Add(scene.Text.text));

		// More than 45 distinct texts means most frames rolled anew; repeats can occur by chance.
		Assert.True(texts.Count > 45);
		// The lock is still held at the end of the 90 frames.
		Assert.True(scene.Panels["TouchLock"].activeSelf);
		scene.Frames(0.1f);
		string last = scene.Text.text;
		scene.Frames(1.0f);
		Assert.Equal(last, scene.Text.text);
		Assert.False(scene.Panels["TouchLock"].activeSelf);
		// The drum plays through the roll and stops, then the finish sound plays once.
		Assert.Equal("play drum\nstop drum\nplay finish\n", Output.Substring(Output.IndexOf("play drum")));
		Assert.Contains(Part(scene, "mLayer"), Table(scene, "LayerTblEn"));
		// No layer name holds the parts' separator.
		Assert.All(Table(scene, "LayerTblEn").Concat(Table(scene, "LayerTblJp")), name => Assert.DoesNotContain(".", name));
		Assert.Contains(Part(scene, "mDisc"), Table(scene, "DiscTbl"));
		Assert.Contains(Part(scene, "mDriver"), last);
	}

	[Fact]
	public void EachSingleRerollChangesOnlyItsPart()
	{
		Scene scene = Scene.Build();
		Assert.Equal("Winning Valkyrie.12.Vl", scene.Text.text);
		Assert.Equal(scene.Text.text, Plain(scene));

		scene.Run("FrameRandomClick");
		// The frame is appended straight after the disc, with no dot.
		Assert.Equal("Winning Valkyrie.12" + Part(scene, "mFrame") + ".Vl", scene.Text.text);
		scene.Run("DriverRandomClick");
		string frame = Part(scene, "mFrame");
		Assert.Equal("Winning Valkyrie.12" + frame + "." + Part(scene, "mDriver"), scene.Text.text);
		string driver = Part(scene, "mDriver");
		scene.Run("DiscRandomClick");
		Assert.Equal(("Winning Valkyrie", driver), (Part(scene, "mLayer"), Part(scene, "mDriver")));
		// A disc re-roll either keeps the frame or clears it.
		Assert.Contains(Part(scene, "mFrame"), new[] { frame, string.Empty });
		string disc = Part(scene, "mDisc");
		frame = Part(scene, "mFrame");
		scene.Run("LayerRandomClick");
		Assert.Equal((disc, frame, driver), (Part(scene, "mDisc"), Part(scene, "mFrame"), Part(scene, "mDriver")));
		Assert.Contains(Part(scene, "mLayer"), Table(scene, "LayerTblEn"));
	}

	[Fact]
	public void ChosenCategoriesAreSavedAndRollsDrawOnlyFromThem()
	{
		Scene scene = Scene.Build();
		scene.Run("OpenSettingGUI");
		Assert.True(scene.Panels["SettingGUI"].activeSelf);
		// Leaves only layer toggle 0 and disc toggle 1 on. Every roll must then draw its layer
		// from table indices 0 to 8 and its disc from 0 to 14.
		Press(scene, "LayerOnClick 1", "LayerOnClick 2", "LayerOnClick 3", "LayerOnClick 4", "LayerOnClick 5", "DiscOnClick 0", "DiscOnClick 2", "CloseSettingGUI");
		Assert.False(scene.Panels["SettingGUI"].activeSelf);

		Spin(scene, () =>
		{
			Assert.True(InRange(Table(scene, "LayerTblEn"), Part(scene, "mLayer"), 0, 8));
			Assert.True(InRange(Table(scene, "DiscTbl"), Part(scene, "mDisc"), 0, 14));
			Assert.Equal(Plain(scene), scene.Text.text);
		});

		// A new scene reads the choices saved by the previous one.
		scene = Scene.Build();
		Assert.Equal(new[] { true, false, false, false, false, false }, scene.LayerToggles.Select(toggle => toggle.isOn));
		Assert.Equal(new[] { false, true, false }, scene.DiscToggles.Select(toggle => toggle.isOn));
	}

	[Fact]
	public void EverySixthRollFadesToTheAdAndTheInterstitialCloseLiftsTheLock()
	{
		// An earlier scene's singletons must not answer for the new scene's.
		Scene.Build().Run("PushResultButton", 2.5f);
		Scene scene = Scene.Build();
		// Five rolls of any kind, so the next CreateByeblade is the sixth.
		Press(scene, "CreateByeblade", "LayerRandomClick", "DiscRandomClick", "FrameRandomClick", "DriverRandomClick");
		ClearOutput();

		// Half a second into the sixth roll, the fade out is under way instead of a spin.
		scene.Run("CreateByeblade", 0.5f);
		Assert.True(scene.FadePanel.alpha > 0.4f);
		scene.Frames(2.0f);
		Assert.True(scene.Panels["AdveritisementGUI"].activeSelf && scene.Panels["OkiniGUI"].activeSelf);
		Assert.True(scene.Panels["TouchLock"].activeSelf);
		Assert.Equal(0.0f, scene.FadePanel.alpha);
		// When the roll goes to the ad, no drum or finish sound plays.
		Assert.DoesNotContain("play", Output);

		// The result button fades out again, shows the interstitial, and its close releases the
		// lock.
		scene.Run("PushResultButton", 0.5f);
		Assert.True(scene.FadePanel.alpha > 0.4f);
		scene.Frames(2.0f);
		Assert.False(scene.Panels["AdveritisementGUI"].activeSelf);
		Assert.Contains("interstitial shown", Output);
		Assert.False(scene.Panels["TouchLock"].activeSelf);
		Assert.Equal(0.0f, scene.FadePanel.alpha);
	}

	[Fact]
	public void PolicyShowsInTheSystemLanguageAndAgreeingStartsTheBanner()
	{
		Scene scene = Scene.Build();
		// With English set, the English policy opens and the Japanese one stays closed.
		scene.Run("PushPolicyButton");
		Assert.True(scene.Panels["PolicyEn"].activeSelf && !scene.Panels["PolicyJp"].activeSelf);
		scene.Run("ClosePolicyEn");
		Assert.False(scene.Panels["PolicyEn"].activeSelf);
		scene.Run("AgreeButton");
		Assert.False(scene.Panels["TitlePolicyEn"].activeSelf);
		Assert.Contains("banner shown", Output);

		Application.systemLanguage = SystemLanguage.Japanese;
		scene = Scene.Build();
		scene.Run("PushPolicyButton");
		Assert.True(scene.Panels["PolicyJp"].activeSelf && !scene.Panels["PolicyEn"].activeSelf);
		scene.Run("ClosePolicyJp");
		Assert.False(scene.Panels["PolicyJp"].activeSelf);
	}

	[Fact]
	public void FavouriteAppsOpenAndCloseAndTheLinksOpenTheirAddresses()
	{
		Scene scene = Scene.Build();
		scene.Run("OpenOkiniiri");
		Assert.True(scene.Panels["OkiniGUI"].activeSelf);
		scene.Run("CloseOkiniiri");
		Assert.False(scene.Panels["OkiniGUI"].activeSelf);

		Press(scene, "OpenTwitter", "OpenMap", "OpenBey", "OpenOmikuji", "OpenCrossFantasy", "OpenElement", "OpenJapaneseApp");
		// Each of the seven link handlers opens one https address.
		Assert.Equal(7, Regex.Matches(Output, "^OpenURL https://", RegexOptions.Multiline).Count);
	}

	[Fact]
	public void DecideAndCancelPlayTheirSounds()
	{
		Scene scene = Scene.Build();
		Press(scene, "Decide", "Cancel");
		// Decide and Cancel each play their own sound, in press order.
		Assert.EndsWith("play decide\nplay cancel\n", Output);
	}
}
