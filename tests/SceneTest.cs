using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh save folder, in English unless it sets Japanese, with the output captured.
public abstract class SceneTest : IDisposable
{
	private readonly TextWriter mConsole = Console.Out;
	private readonly StringWriter mOutput = new StringWriter();

	protected SceneTest()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Application.systemLanguage = SystemLanguage.English;
		Console.SetOut(mOutput);
	}

	public void Dispose()
	{
		Console.SetOut(mConsole);
		Directory.Delete(Application.persistentDataPath, true);
	}

	protected string Output => mOutput.ToString();

	protected void ClearOutput() => mOutput.GetStringBuilder().Clear();

	// The app's tables, and the parts that the text is built from.
	protected static string[] Table(Scene scene, string name) => (string[])Field(scene, name);

	protected static string Part(Scene scene, string name) => (string)Field(scene, name);

	protected static bool InRange(string[] table, string name, int from, int to) =>
		Enumerable.Range(from, to - from + 1).Any(index => table[index] == name);

	protected static string Plain(Scene scene) =>
		Part(scene, "mLayer") + "." + Part(scene, "mDisc") + Part(scene, "mFrame") + "." + Part(scene, "mDriver");

	// Presses a roll button (CreateByeblade unless named) and checks each frame of the 1.5 s spin.
	protected static void Spin(Scene scene, Action check, string button = "CreateByeblade")
	{
		scene.Run(button, 0.0f);
		for (int frame = 0; frame < 90; frame++)
		{
			scene.Frames(1.0f / 60.0f);
			check();
		}
	}

	protected static void Press(Scene scene, params string[] lines) => Array.ForEach(lines, line => scene.Run(line));

	private static object Field(Scene scene, string name) =>
		typeof(GameGUIManager).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(scene.Gui);
}
