// Small working replacement for the Easy Save 3 asset (no registry serves it): KeyExists, Save<T>
// and Load<T>, kept as JSON in one file under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

public static class ES3
{
	private static string FilePath => Path.Combine(Application.persistentDataPath, "SaveFile.es3");

	public static bool KeyExists(string key) => Read().ContainsKey(key);

	public static void Save<T>(string key, T value)
	{
		Dictionary<string, JsonElement> data = Read();
		data[key] = JsonSerializer.SerializeToElement(value);
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(FilePath, JsonSerializer.Serialize(data));
	}

	// Throws when the key was never saved.
	public static T Load<T>(string key)
	{
		if (!Read().TryGetValue(key, out JsonElement value))
		{
			throw new KeyNotFoundException("Key \"" + key + "\" was not found in " + FilePath);
		}
		return value.Deserialize<T>();
	}

	private static Dictionary<string, JsonElement> Read() => File.Exists(FilePath)
		? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
		: new Dictionary<string, JsonElement>();
}
