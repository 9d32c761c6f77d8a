/*
 * Keeps the state AppData's jobs share and writes it to disk: the save slot number, default arrays
 * for a new save, the sprite table read from res/com.txt, the open forms and the sys and save
 * records. SaveGame writes save_ to slot<N>.json and sysSave_ to sys.json, plus inherit.json on
 * request, which LoadInheritData reads back into save_.
 */
using System;
using System.Collections.Generic;
using System.IO;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;
namespace main
{
	public partial class AppData
	{
		/// <summary>
		/// Static, so every AppData shares it; SaveGame names the slot file after it.
		/// </summary>
		public static int currentSaveSlot_;
		public static string defSaveP_ = "save";
		public static int[] defSaveI_ = new int[16];
		public static long[] defSaveL_ = new long[16];
		public static string[] defSaveS_ = new string[16];
		public static bool[] defSaveB_ = new bool[16];
		public int[] drawCommand_tmp = new int[4];
		public ResourceManager resCom_ = new ResourceManager(Path.Combine(AppContext.BaseDirectory, "res", "com.txt"));
		/// <summary>
		/// The open forms; the last one is on top. Whoever opens a form adds it.
		/// </summary>
		public List<FormBase> forms_ = new List<FormBase>();
		public Property sysSave_ = new Property("sys", new int[16], new long[0], new string[0], new bool[0]);
		/// <summary>
		/// Property clones the default arrays, so changes to save_ never reach defSaveI_ and the
		/// others.
		/// </summary>
		public Property save_ = new Property(defSaveP_, defSaveI_, defSaveL_, defSaveS_, defSaveB_);
		public static int Clamp(int value, int min, int max)
		{
			return Math.Min(Math.Max(value, min), max);
		}
		public bool IsTopForm(FormBase form)
		{
			// Compares references; an empty list has no top form.
			return forms_.Count > 0 && forms_[forms_.Count - 1] == form;
		}
		public void SaveGame(bool inherit)
		{
			Directory.CreateDirectory(Config.SAVE_DIR);
			this.save_.Save(SavePath("slot" + currentSaveSlot_));
			this.sysSave_.Save(SavePath("sys"));
			if (inherit)
			{
				this.save_.Save(SavePath("inherit"));
			}
		}
		public void LoadInheritData()
		{
			// With no inherit file, save_ stays as it is.
			if (File.Exists(SavePath("inherit")))
			{
				this.save_ = Property.Load(SavePath("inherit"));
			}
		}
		private static string SavePath(string name)
		{
			return Path.Combine(Config.SAVE_DIR, name + ".json");
		}
	}
}
