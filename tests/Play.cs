using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the start program's commands on a fresh testScene with a known deal and its own data folder.
public class Play : IDisposable
{
	protected string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public Play()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
		UnityEngine.Random.InitState(1);
		Program.Open();
	}

	public void Dispose()
	{
		if (Directory.Exists(data)) Directory.Delete(data, true);
	}

	protected List<string> Run(params string[] lines)
	{
		List<string> output = new List<string>();
		foreach (string line in lines) output.AddRange(Program.Run(line));
		return output;
	}

	protected static T Find<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
