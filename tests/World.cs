using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared world: tests run one at a time, each from a fresh world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World
{
	protected World() { Restart(); }

	// A fresh world, as when the game starts again.
	protected static void Restart()
	{
		Fresh(typeof(Engine).Assembly);
		Fresh(typeof(MotoState).Assembly);
		Scenes.Register();
	}

	// Every static as declared, read before any test runs (.NET runs a type initializer once only).
	static Dictionary<FieldInfo, object> declared = new Dictionary<FieldInfo, object>();

	static IEnumerable<FieldInfo> Statics(Assembly assembly)
	{
		foreach (Type t in assembly.GetTypes())
			if (!t.IsGenericTypeDefinition)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) yield return f;
	}

	static World()
	{
		foreach (Assembly a in new Assembly[] { typeof(Engine).Assembly, typeof(MotoState).Assembly })
			foreach (FieldInfo f in Statics(a)) declared[f] = f.GetValue(null);
	}

	// Puts every static of the assembly back as declared: arrays copied, other objects made anew.
	protected static void Fresh(Assembly assembly)
	{
		foreach (FieldInfo f in Statics(assembly))
		{
			object v = declared[f];
			if (v is Array) v = ((Array)v).Clone();
			else if (v != null && !(v is string) && !(v is Delegate) && !v.GetType().IsValueType) v = Activator.CreateInstance(v.GetType(), true);
			f.SetValue(null, v);
		}
	}

	protected static string Play(params string[] commands)
	{
		string output = "";
		foreach (string c in commands) output += Player.Run(c);
		return output;
	}

	protected static bool Reported(string line) { return Engine.report.Contains(line); }

	protected static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }
}
