// The start: does the host's part that the scene file would, builds the scene's objects in code,
// then reads one GameGUIManager handler a line from standard input, as the scene's controls call them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// Builds the scene, lets two seconds of frames pass so start-up work can finish, and prints the
// status line. It then reads standard input one line at a time until it ends. Each line names one
// GameGUIManager handler, which Run calls, followed by two seconds of frames, and the status is
// printed again. Scene keeps references to the wired objects so that Run and Status can reach
// them.
Scene scene = Scene.Build();
scene.Frames(2.0f);
Console.WriteLine(scene.Status());
for (string line; (line = Console.ReadLine()) != null;)
{
	scene.Run(line);
	Console.WriteLine(scene.Status());
}

/// <summary>
/// Holds the built GameGUIManager and the controls and panels it was wired with, so handlers can be
/// driven and the screen read back.
/// </summary>
public class Scene
{
	/// <summary>
	/// Names of GameGUIManager's panel fields; each field gets its own inactive GameObject.
	/// </summary>
	private static readonly string[] PanelFields =
		{ "mTouchLock", "mSettingGUI", "mAdveritisementGUI", "mOkiniGUI", "mPolicyJp", "mPolicyEn", "mTitlePolicyJp", "mTitlePolicyEn" };
	public GameGUIManager Gui;
	public TextMeshProUGUI Text;
	public Button LayerButton;
	public Button DiscButton;
	public Toggle[] LayerToggles;
	public Toggle[] DiscToggles;
	public CanvasGroup FadePanel;
	public readonly Dictionary<string, GameObject> Panels = new Dictionary<string, GameObject>();

	// Builds the scene inactive, sets its serialized fields, then activates it, so Awake and OnEnable run.
	public static Scene Build()
	{
		// Marks every object of an earlier scene destroyed, so a singleton cached from it compares
		// equal to null and is searched for again.
		Host.NewScene();
		Scene scene = new Scene();
		GameObject[] roots = { new GameObject("GameGUIManager"), new GameObject("SoundManager"), new GameObject("Fade"), new GameObject("AdMobManager") };
		// With the roots inactive, AddComponent does not call Awake or OnEnable until Set has
		// filled the serialized fields.
		Array.ForEach(roots, root => root.SetActive(false));
		scene.Gui = roots[0].AddComponent<GameGUIManager>();
		scene.Text = Add<TextMeshProUGUI>("Text");
		scene.LayerButton = Add<Button>("LayerButton");
		scene.DiscButton = Add<Button>("DiscButton");
		scene.LayerToggles = Enumerable.Range(0, Define.LayerMax).Select(index => Add<Toggle>("LayerToggle" + index)).ToArray();
		scene.DiscToggles = Enumerable.Range(0, Define.DiscMax).Select(index => Add<Toggle>("DiscToggle" + index)).ToArray();
		Set(scene.Gui, "mTextMesh", scene.Text);
		Set(scene.Gui, "mLayerButton", scene.LayerButton);
		Set(scene.Gui, "mDiscButton", scene.DiscButton);
		Set(scene.Gui, "mLayerToggle", scene.LayerToggles);
		Set(scene.Gui, "mDiscToggle", scene.DiscToggles);
		foreach (string field in PanelFields)
		{
			// The name drops the field's first character, so mTouchLock gives TouchLock, the key
			// that Status and the tests use.
			GameObject panel = new GameObject(field.Substring(1));
			panel.SetActive(false);
			Set(scene.Gui, field, panel);
			scene.Panels.Add(panel.name, panel);
		}
		// SoundManager's Awake makes one source per clip name, so the clips must be set before its
		// root becomes active.
		AudioClip[] clips = new[] { "drum", "finish", "decide", "cancel" }.Select(name => new AudioClip { name = name }).ToArray();
		Set(roots[1].AddComponent<SoundManager>(), "mSEClips", clips);
		scene.FadePanel = Add<CanvasGroup>("FadePanel");
		// Starting fully transparent means a fade out runs from 0 to 1.
		scene.FadePanel.alpha = 0.0f;
		Set(roots[2].AddComponent<Fade>(), "mFadePanel", scene.FadePanel);
		roots[3].AddComponent<AdMobManager>();
		// Roots activate in array order, so GameGUIManager's Awake and OnEnable run while the
		// other three roots are still inactive.
		Array.ForEach(roots, root => root.SetActive(true));
		return scene;
	}

	// A handler's name, with its int where it takes one; then the given seconds of frames.
	public void Run(string line, float seconds = 2.0f)
	{
		// Only public instance methods declared on GameGUIManager itself are found; an empty line
		// leaves the method null.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		MethodInfo method = words.Length == 0 ? null
			: typeof(GameGUIManager).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		object[] args = null;
		// A handler with one parameter needs exactly one int inside its toggle array.
		// "LayerOnClick 2" flips LayerToggles[2] and passes 2, and any other one-parameter handler
		// uses DiscToggles. A missing, unparsable or out-of-range index makes the line an unknown
		// command.
		if (method != null && method.GetParameters().Length == 1)
		{
			// A tap flips the toggle before its handler runs.
			Toggle[] toggles = method.Name == "LayerOnClick" ? LayerToggles : DiscToggles;
			if (words.Length == 2 && int.TryParse(words[1], out int index) && index >= 0 && index < toggles.Length)
			{
				toggles[index].isOn = !toggles[index].isOn;
				args = new object[] { index };
			}
			else
			{
				method = null;
			}
		}
		if (method == null)
		{
			Console.WriteLine("unknown command: " + line);
		}
		// A disabled button takes no press.
		else if (!(method.Name == "LayerRandomClick" && !LayerButton.interactable) && !(method.Name == "DiscRandomClick" && !DiscButton.interactable))
		{
			method.Invoke(Gui, args);
		}
		// Frames run even after an unknown command or a blocked press.
		Frames(seconds);
	}

	public void Frames(float seconds)
	{
		// Takes round(seconds × 60) steps of 1/60 s: 2.0 gives 120 frames, 0.5 gives 30, 1/60
		// gives 1 and 0 gives none.
		for (int frame = 0; frame < Math.Round(seconds * 60.0f); frame++)
		{
			Host.Frame(1.0f / 60.0f);
		}
	}

	/// <summary>
	/// The current text, then the names of the active panels in brackets.
	/// </summary>
	public string Status() => Text.text + "  [" + string.Join(" ", Panels.Values.Where(panel => panel.activeSelf).Select(panel => panel.name)) + "]";

	private static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// Writes a non-public instance field found on the target's runtime type, which is how
	/// serialized fields are filled without a scene file.
	/// </summary>
	private static void Set(object target, string field, object value) =>
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
