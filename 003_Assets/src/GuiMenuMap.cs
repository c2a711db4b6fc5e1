/*
 * Declares three private layout constants and four static methods, Awake, Back, OnGui and Update,
 * whose bodies are empty.
 */
using UnityEngine;

	public static class GuiMenuMap
	{
		private const int AdditionalParametersHeight = 90;
		private const int BoxLeft = 329;
		private const int BoxTop = 57;
		public static void Awake()
		{
		}

		public static void Back()
		{
		}

		public static void OnGui()
		{
		}

		public static void Update()
		{
		}
	}
