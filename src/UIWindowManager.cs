/*
 * Keeps one window per window class, made on its first request, and calls OnUpdate each frame on
 * the visible ones, driven by BaseApplication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWindowManager
{
	public static readonly UIWindowManager Singleton = new UIWindowManager();

	private readonly Dictionary<Type, UIWindow> windows = new Dictionary<Type, UIWindow>();

	/// <summary>
	/// Makes the window on first call (its layout loaded, hidden, OnCreate) and keeps it.
	/// </summary>
	public T GetUIWindow<T>() where T : UIWindow, new()
	{
		UIWindow window;
		if (!windows.TryGetValue(typeof(T), out window))
		{
			window = new T();
			window.mUIObject = Resources.Load<GameObject>("UI/" + typeof(T).Name);
			// Resources.Load gives null when UI/<class name> is missing, and this line then
			// throws.
			window.mUIObject.SetActive(false);
			window.OnCreate();
			windows.Add(typeof(T), window);
		}
		return (T)window;
	}

	public void Update()
	{
		// ToList takes a snapshot first, so OnUpdate can create windows without breaking the loop.
		foreach (UIWindow window in windows.Values.Where(window => window.Visible).ToList())
		{
			window.OnUpdate();
		}
	}
}
