using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the rolls and the start rest on.
public class RuleTests : SceneTest
{
	// Toggles turned off, then the disc categories that stay, by their first index (numbers 0,
	// letters 15, GT 43): each of them is drawn, and only numbers keep a frame, on a frame-only
	// re-roll too.
	[Theory]
	[InlineData("DiscOnClick 1|DiscOnClick 2", 15)]
	[InlineData("DiscOnClick 0|DiscOnClick 2", 0)]
	[InlineData("DiscOnClick 0|DiscOnClick 1", 43)]
	[InlineData("DiscOnClick 2", 0, 15)]
	[InlineData("DiscOnClick 0", 0, 43)]
	[InlineData("", 0, 15, 43)]
	public void DiscCategoriesBoundTheDiscAndOnlyNumbersKeepAFrame(string offs, params int[] categories)
	{
		Scene scene = Scene.Build();
		Press(scene, offs.Split('|', System.StringSplitOptions.RemoveEmptyEntries));
		SortedSet<int> drawn = new SortedSet<int>();
		bool framed = false;
		Action check = () =>
		{
			int index = System.Array.IndexOf(Table(scene, "DiscTbl"), Part(scene, "mDisc"));
			Assert.True(index < 15 || Part(scene, "mFrame") == string.Empty);
			framed |= Part(scene, "mFrame") != string.Empty;
			drawn.Add(index < 15 ? 0 : index < 43 ? 15 : 43);
		};
		// Two spins, so that GT, 3 of the 46 discs, is drawn too when all three are chosen.
		for (int roll = 0; roll < 2; roll++)
		{
			Spin(scene, check);
			scene.Frames(0.5f);
		}
		Assert.Equal(categories, drawn);
		Assert.Equal(categories.Contains(0), framed);

		Spin(scene, check, "FrameRandomClick");
	}

	// The base is drawn apart from the layer name: joined as it is in Japanese, with a space in English.
	[Theory]
	[InlineData(SystemLanguage.Japanese, "Jp", "")]
	[InlineData(SystemLanguage.English, "En", " ")]
	public void GtLayerTextHasBaseAndWeightInTheSystemLanguage(SystemLanguage language, string suffix, string space)
	{
		Application.systemLanguage = language;
		Scene scene = Scene.Build();
		Press(scene, "LayerOnClick 0", "LayerOnClick 1", "LayerOnClick 2", "LayerOnClick 3", "LayerOnClick 4");
		Spin(scene, () =>
		{
			string layer = Part(scene, "mLayer");
			Assert.True(InRange(Table(scene, "LayerTbl" + suffix), layer, 98, 100));
			string text = scene.Text.text;
			Assert.Contains(Table(scene, "Base" + suffix), name => text.StartsWith(name + space + Plain(scene) + " "));
			Assert.Contains(text.Substring(text.LastIndexOf(' ') + 1), Table(scene, "Weight" + suffix));
		});

		// A driver re-roll keeps the base and the weight.
		scene.Frames(0.5f);
		string kept = scene.Text.text;
		Spin(scene, () =>
		{
			string text = scene.Text.text;
			Assert.Equal(kept.Substring(0, kept.IndexOf('.')), text.Substring(0, text.IndexOf('.')));
			Assert.Equal(kept.Substring(kept.LastIndexOf(' ')), text.Substring(text.LastIndexOf(' ')));
		}, "DriverRandomClick");
	}

	[Fact]
	public void NightmareLayerTextHasNoDisc()
	{
		Scene scene = Scene.Build();
		Press(scene, "LayerOnClick 0", "LayerOnClick 1", "LayerOnClick 2", "LayerOnClick 4", "LayerOnClick 5");
		int seen = 0;
		for (int roll = 0; roll < 20 && seen < 3; roll++)
		{
			Spin(scene, () =>
			{
				string frame = Part(scene, "mFrame");
				if (Part(scene, "mLayer") == "Nightmare Longinus")
				{
					seen++;
					Assert.Equal("Nightmare Longinus." + (frame == string.Empty ? "" : frame + ".") + Part(scene, "mDriver"), scene.Text.text);
				}
			});
		}
		Assert.True(seen > 0);
	}

	[Fact]
	public void MarkerOneAddsTheGtKeysAndKeepsTheOtherChoices()
	{
		ES3.Save<bool>(Define.B_VERSION_00, true);
		for (int index = 0; index < 5; index++)
		{
			ES3.Save<bool>(Define.B_KEY_LAYER + index, index != 1);
		}
		ES3.Save<bool>(Define.B_KEY_DISC_ALPHABET, false);
		ES3.Save<bool>(Define.B_KEY_DISC_NUMBER, true);

		Scene scene = Scene.Build();
		Assert.Equal(new[] { true, false, true, true, true, true }, scene.LayerToggles.Select(toggle => toggle.isOn));
		Assert.Equal(new[] { false, true, true }, scene.DiscToggles.Select(toggle => toggle.isOn));
		Assert.True(ES3.KeyExists(Define.B_VERSION_01));
	}

	[Fact]
	public void NoCategoryChosenDisablesItsButtonAndKeepsItsPart()
	{
		Scene scene = Scene.Build();
		Press(scene, Enumerable.Range(0, 6).Select(index => "LayerOnClick " + index).Concat(Enumerable.Range(0, 3).Select(index => "DiscOnClick " + index)).ToArray());
		Assert.False(scene.LayerButton.interactable || scene.DiscButton.interactable);
		ClearOutput();
		Press(scene, "LayerRandomClick", "DiscRandomClick");
		Assert.DoesNotContain("play drum", Output);

		scene.Run("CreateByeblade");
		Assert.Equal(("Winning Valkyrie", "12"), (Part(scene, "mLayer"), Part(scene, "mDisc")));
		Assert.StartsWith("Winning Valkyrie.12", scene.Text.text);
	}
}
