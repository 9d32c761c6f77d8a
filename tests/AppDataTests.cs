/*
 * Checks AppData's jobs by the calls a Graphics records, each a call name, the colour in eight hex
 * digits and the arguments. xUnit builds a new instance per test, so app_, g_ and form_ are fresh
 * and form_ is on top, while the static constructor starts the registration listener once.
 * Config's fields are static and shared, so the constructor resets REGIST_ENABLE and the error
 * test restores URL_REGIST.
 */
using System;
using System.IO;
using bririlin.common.cfg;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.lang;
using main;
using stubs;
using Xunit;
namespace tests
{
	public class AppDataTests
	{
		private AppData app_ = new AppData();
		private Graphics g_ = new Graphics();
		private FormBase form_ = new FormBase();
		static AppDataTests()
		{
			RegistServer.Start(Config.URL_REGIST);
		}
		public AppDataTests()
		{
			app_.forms_.Add(form_);
			Config.REGIST_ENABLE = true;
		}
		private void AssertCalls(params string[] calls)
		{
			Assert.Equal(calls, g_.calls_);
		}
		[Fact]
		public void DrawSebScalesTheFrameAndGivesTheRightmostX()
		{
			// The returned 120 is the first sprite's x, 80, plus its width, 40.
			Assert.Equal(120, app_.DrawSeb(g_, 100, 100, app_.resCom_.seb[20], app_.resCom_.img, 1, 1000, 500, -1, -1));
			AssertCalls("DrawImage FF000000 80,76,0,24,40,10", "DrawImage FF000000 96,96,40,24,8,2");
		}
		[Fact]
		public void DrawSebClampsTheScale()
		{
			// This call records nothing and gives back x; the next records two sprites of the
			// given 30 by 20 and gives 96 + 30 = 126.
			Assert.Equal(100, app_.DrawSeb(g_, 100, 100, app_.resCom_.seb[20], app_.resCom_.img, 1, 0, 1000, -1, -1));
			Assert.Equal(126, app_.DrawSeb(g_, 100, 100, app_.resCom_.seb[20], app_.resCom_.img, 0, 3000, 1000, 30, 20));
			AssertCalls("DrawImage FF000000 80,76,0,0,30,20", "DrawImage FF000000 96,96,40,0,30,20");
		}
		[Fact]
		public void DrawCommandHighlightsAndShowsTheCursorOnTheTopForm()
		{
			// "Start" measures 5 × 8 = 40 by 16, so centring on 100 puts the text at 80; the
			// returned rectangle is 76,39,48,18 and the highlight fill 72,38,56,20.
			Assert.Equal(new[] { 76, 39, 48, 18 }, app_.DrawCommand(g_, "Start", 100f, 40f, 2, true, 4, true, form_, 5));
			// With a width of 120 the rectangle spans 40 to 160, and the 32-wide "Load" is centred
			// at 84.
			Assert.Equal(new[] { 40, 59, 120, 18 }, app_.DrawCommand(g_, "Load", 100f, 60f, 120f, 2, true, true, form_, 6));
			// form_ is no longer on top, and the Exit call records only its string.
			app_.forms_.Add(new FormBase());
			app_.DrawCommand(g_, "Exit", 100f, 80f, 120f, 2, false, true, form_, 6);
			AssertCalls("FillRect FFFF9DBB 72,38,56,20", "DrawString FF000000 Start,80,40", "DrawImage FF000000 131,46,8,0,8,8",
				"FillRect FFFF9DBB 40,59,120,18", "DrawString FF000000 Load,84,60", "DrawImage FF000000 167,66,16,0,8,8",
				"DrawString FF000000 Exit,84,80");
		}
		[Fact]
		public void CgiRegistSendsTheRequestOrRepliesLocally()
		{
			// The listener echoes the query, so the body shows the parameters sent, followed by a
			// line with 110.
			Assert.Equal("app=main&ver=110&cm=entry&r=player\n110", JString.New(app_.CgiRegist("entry", "player")));
			Config.REGIST_ENABLE = false;
			// With registration off, no request is sent and the reply is 1.
			Assert.Equal("1\n110", JString.New(app_.CgiRegist("entry", "player")));
		}
		[Fact]
		public void GetHttpErrorTextGivesTheServersErrorElseItsOwnText()
		{
			// Without cm the listener answers 400, Http.Connect drops the body, and only the 110
			// line remains.
			Assert.Equal("\n110", JString.New(app_.CgiRegist(null, "player")));
			Assert.Equal("400 Bad Request", app_.GetHttpErrorText());
			string url = Config.URL_REGIST;
			// Nothing listens on port 1, so the request fails without a status and
			// GetHttpErrorText falls back to its own message.
			Config.URL_REGIST = "http://127.0.0.1:1/regist?app=main";
			try
			{
				Assert.Equal("\n110", JString.New(app_.CgiRegist("entry", null)));
				Assert.Equal("通信を許可し電波状況\nを確認して下さい", app_.GetHttpErrorText());
			}
			finally
			{
				// Restored because Config.URL_REGIST is static and other tests use it.
				Config.URL_REGIST = url;
			}
		}
		[Fact]
		public void DrawNumImageDrawsHeaderDigitsAndFooter()
		{
			// Digit d is cut from x = d × 10 and each glyph steps 12; the space in the header
			// takes a step but draws nothing, so 3 lands at 34.
			app_.DrawNumImage(g_, 1, "1 ", 305, "0", 10, 10, 2);
			// The tight form steps 9, so 4 and 2 overlap by a pixel.
			app_.DrawNumImageTight(g_, 1, "", 42, "", 10, 30);
			AssertCalls("DrawImage FF000000 10,10,10,0,10,14", "DrawImage FF000000 34,10,30,0,10,14", "DrawImage FF000000 46,10,0,0,10,14",
				"DrawImage FF000000 58,10,50,0,10,14", "DrawImage FF000000 70,10,0,0,10,14",
				"DrawImage FF000000 10,30,40,0,10,14", "DrawImage FF000000 19,30,20,0,10,14");
		}
		[Fact]
		public void NumbersFollowTheAnchor()
		{
			// Anchor 2 | 32 centres the 10 by 14 glyph: 100 − 5 = 95 and 100 − 7 = 93.
			app_.DrawNumImage(g_, 1, 5, 100, 100, 2 | 32);
			app_.DrawNumImage(g_, 1, -5, 100, 100, 0, 4 | 64);
			// Right-anchored at 100, 1,000 spans 44 pixels: digit 1 at 56, the 4-wide comma at 66
			// and the zeros at 70, 80 and 90.
			AppData.drawNumCommaImage(g_, app_.resCom_, 1, int.MaxValue, 1000, int.MaxValue, 100, 100, 0, 4);
			AssertCalls("DrawImage FF000000 95,93,50,0,10,14", "DrawImage FF000000 80,86,50,0,10,14",
				"DrawImage FF000000 56,100,10,0,10,14", "DrawImage FF000000 66,100,100,0,4,14", "DrawImage FF000000 70,100,0,0,10,14",
				"DrawImage FF000000 80,100,0,0,10,14", "DrawImage FF000000 90,100,0,0,10,14");
		}
		[Fact]
		public void DrawNumMoneyImageDrawsTheMinusGlyphOrATextMinus()
		{
			// The minus glyph comes from x 104 and the digit follows 11 further on.
			app_.DrawNumMoneyImage(g_, 1, -2, 10, 50, 1);
			// Type 7 draws the minus as text, white one pixel down and right, then black, before
			// its 8 by 8 digit cut at 24 = 3 × 8.
			app_.DrawNumMoneyImage(g_, 7, "", -3, "", 10, 70);
			AssertCalls("DrawImage FF000000 10,50,104,0,10,14", "DrawImage FF000000 21,50,20,0,10,14",
				"DrawString FFFFFFFF -,11,71", "DrawString FF000000 -,10,70", "DrawImage FF000000 18,70,24,0,8,8");
		}
		[Fact]
		public void CommaImagesSeparateGroupsOfThree()
		{
			// 1,234,567 puts a comma before 234 and 567, then one 8 by 8 glyph of type 7 at 78; in
			// the money call below, that glyph comes first, at 0.
			AppData.drawNumCommaImage(g_, app_.resCom_, 1, int.MaxValue, 1234567, 7, 0, 0, 0, 1);
			AppData.DrawNumMoneyCommaImage(g_, app_.resCom_, 1, 7, 123, int.MaxValue, 0, 20, 1, 1);
			AppData.DrawNumMoneyCommaImage(g_, app_.resCom_, 1, int.MaxValue, -1234, int.MaxValue, 54, 40, 0, 4);
			AppData.drawNumCommaImage(g_, app_.resCom_, 1, int.MaxValue, -5, int.MaxValue, 0, 60, 0, 1);
			AssertCalls("DrawImage FF000000 0,0,10,0,10,14", "DrawImage FF000000 10,0,100,0,4,14", "DrawImage FF000000 14,0,20,0,10,14",
				"DrawImage FF000000 24,0,30,0,10,14", "DrawImage FF000000 34,0,40,0,10,14", "DrawImage FF000000 44,0,100,0,4,14",
				"DrawImage FF000000 48,0,50,0,10,14", "DrawImage FF000000 58,0,60,0,10,14", "DrawImage FF000000 68,0,70,0,10,14",
				"DrawImage FF000000 78,0,0,0,8,8",
				"DrawImage FF000000 0,20,0,0,8,8", "DrawImage FF000000 11,20,10,0,10,14", "DrawImage FF000000 22,20,20,0,10,14",
				"DrawImage FF000000 33,20,30,0,10,14",
				"DrawImage FF000000 0,40,104,0,10,14", "DrawImage FF000000 10,40,10,0,10,14", "DrawImage FF000000 20,40,100,0,4,14",
				"DrawImage FF000000 24,40,20,0,10,14", "DrawImage FF000000 34,40,30,0,10,14", "DrawImage FF000000 44,40,40,0,10,14",
				"DrawImage FF000000 0,60,104,0,10,14", "DrawImage FF000000 10,60,50,0,10,14");
		}
		[Fact]
		public void DrawFukidashiDrawsTheBalloonOrTheTrimmedText()
		{
			app_.DrawFukidashi(g_, 50, 150, 2);
			// The lines are trimmed, so the fill is 4 × 8 = 32 wide and 2 × 16 = 32 tall, and the
			// lines are drawn at 180 and 196.
			app_.DrawFukidashi(g_, 50, 180, "  よろしく\nね ");
			AssertCalls("DrawImage FF000000 30,126,0,48,40,20", "DrawImage FF000000 46,146,40,48,8,4",
				"FillRect FFFFFFFF 50,180,32,32", "DrawString FF0C45FB よろしく,50,180", "DrawString FF0C45FB ね,50,196");
		}
		[Fact]
		public void NewGameStartsTheSlotWithTheInheritDataAndSavesIt()
		{
			// A fresh directory keeps this test's files apart and is deleted at the end.
			Config.SAVE_DIR = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			app_.NewGame(1, true);
			Assert.Equal(new[] { 0, 0, 1, 41400, 0 }, app_.save_.ints[..5]);
			app_.save_.ints[5] = 77;
			app_.SaveGame(true);
			// Without inherit, slot 2 does not get the 77.
			app_.NewGame(2, false);
			Assert.Equal(0, app_.save_.ints[5]);
			// With inherit, slot 2 takes the 77 saved to inherit.json above, and SaveGame() writes
			// it to slot2.json.
			app_.NewGame(2, true);
			app_.SaveGame();
			Assert.Equal(77, Property.Load(Path.Combine(Config.SAVE_DIR, "slot2.json")).ints[5]);
			Assert.Equal(2, Property.Load(Path.Combine(Config.SAVE_DIR, "sys.json")).ints[10]);
			// The defaults are untouched because Property cloned them.
			Assert.Equal(0, AppData.defSaveI_[5]);
			Directory.Delete(Config.SAVE_DIR, true);
		}
	}
}
