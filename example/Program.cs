/*
 * Runs every AppData job once against one shared Graphics and prints what it gave back. The single
 * AppData gets one form on top, and the registration listener starts when Config.REGIST_ENABLE is
 * set. Each call is followed by Show, which prints the job's result and then the drawing calls
 * recorded since the previous Show. The save jobs at the end write JSON files under
 * Config.SAVE_DIR.
 */
using System;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.ui;
using java.lang;
using main;
using stubs;
namespace example
{
	/// <summary>
	/// Does the host's part: creates AppData, a Graphics and a form on top, then calls each job once
	/// and prints what it gave back and the drawing calls it recorded.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Static so that Show can read and clear what each job recorded; every job draws into this
		/// one object.
		/// </summary>
		private static Graphics g_ = new Graphics();
		public static void Main()
		{
			AppData app = new AppData();
			FormBase form = new FormBase();
			// Added so that form is the last form and IsTopForm(form) holds for the DrawCommand
			// calls below.
			app.forms_.Add(form);
			if (Config.REGIST_ENABLE)
			{
				RegistServer.Start(Config.URL_REGIST);
			}
			Show("DrawSeb", app.DrawSeb(g_, 100, 100, app.resCom_.seb[20], app.resCom_.img, 1, 1000, 500, -1, -1));
			Show("DrawCommand", string.Join(",", app.DrawCommand(g_, "Start", 100f, 40f, 2, true, 4, true, form, 5)));
			Show("DrawCommand width", string.Join(",", app.DrawCommand(g_, "Load", 100f, 60f, 120f, 2, true, true, form, 6)));
			Show("CgiRegist", JString.New(app.CgiRegist("entry", "player")));
			Show("CgiRegist without cm", JString.New(app.CgiRegist(null, "player")));
			Show("GetHttpErrorText", app.GetHttpErrorText());
			app.DrawNumImage(g_, 1, "1", 305, "0", 10, 10, 2, 4 | 64);
			// DrawNumImage returns nothing, so Show gets null and prints only the recorded calls.
			Show("DrawNumImage", null);
			app.DrawNumImageTight(g_, 1, 42, 10, 30);
			Show("DrawNumImageTight", null);
			app.DrawNumMoneyImage(g_, 1, -12, 10, 50, 1);
			app.DrawNumMoneyImage(g_, 7, -3, 10, 70);
			Show("DrawNumMoneyImage", null);
			AppData.drawNumCommaImage(g_, app.resCom_, 1, int.MaxValue, 1234567, 7, 10, 90, 0, 1);
			Show("drawNumCommaImage", null);
			AppData.DrawNumMoneyCommaImage(g_, app.resCom_, 1, 7, 98765, int.MaxValue, 200, 90, 1, 2);
			Show("DrawNumMoneyCommaImage", null);
			app.DrawFukidashi(g_, 50, 150, 2);
			app.DrawFukidashi(g_, 50, 180, "  よろしく\nね ");
			Show("DrawFukidashi", null);
			app.NewGame(1, false);
			app.save_.ints[5] = 77;
			app.SaveGame(true);
			// Slot 2 starts from the inherit file that SaveGame(true) just wrote, so the 77 set in
			// slot 1 carries over, as the tests assert.
			app.NewGame(2, true);
			app.SaveGame();
			Show("NewGame", "slot " + AppData.currentSaveSlot_ + ", ints " + string.Join(",", app.save_.ints) + " in " + Config.SAVE_DIR);
		}
		private static void Show(string job, object result)
		{
			// A null result adds nothing after the arrow.
			Console.WriteLine(job + " -> " + result);
			foreach (string call in g_.calls_)
			{
				Console.WriteLine("\t" + call);
			}
			// Clearing here keeps each job's calls apart from the next job's.
			g_.calls_.Clear();
		}
	}
}
