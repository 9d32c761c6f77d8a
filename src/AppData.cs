/*
 * Draws sprite sets, command labels and numbers built from digit frames, and also builds the
 * registration request and resets the save data for a new game. Most drawing reads frames from the
 * shared resource manager resCom_, or from a ResourceManager passed to the static variants.
 * DrawCommand writes its hit box into the shared drawCommand_tmp array and returns that same
 * array, so a caller must copy the values before the next call. The number drawers first measure
 * the full string in cells to place the anchor, then step x left to right through header, sign,
 * digits and footer.
 */
using java.lang;
using bririlin.common.cfg;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
namespace main
{
	public partial class AppData
	{
		/// <summary>
		/// Draws every sprite of one frame of seb, with each size scaled per mille by w1000 and
		/// h1000. It returns the rightmost drawn x, or x itself when nothing is drawn. A factor of
		/// zero or less after Clamp skips drawing entirely.
		/// </summary>
		public int DrawSeb(bririlin.unity.ui.Graphics g, int x, int y, bririlin.unity.ui.Seb seb, bririlin.unity.ui.Image[] imgs, int frame, int w1000, int h1000, int maxWidth, int maxHeight)
		{
			int right = x;
			w1000 = Clamp(w1000, 0, 1000);
			h1000 = Clamp(h1000, 0, 1000);
			if (w1000 <= 0 || h1000 <= 0)
			{
				return right;
			}
			int[][] sprites = seb.GetSprites(frame);
			for (int i = 0; i < sprites.Length; i++)
			{
				int[] sprite = sprites[i];
				// A maxWidth or maxHeight of -1 means the size comes from each sprite's own
				// entries 4 and 5.
				int width = maxWidth;
				int height = maxHeight;
				if (width == -1)
				{
					width = sprite[4];
				}
				if (height == -1)
				{
					height = sprite[5];
				}
				Image image = imgs[sprite[1]];
				// Entry 1 picks the image, and entries 6 and 7 offset the destination from x and
				// y. With a width of 33 and w1000 of 500, the integer math gives 33*500/1000 = 16.
				g.DrawImage(image, x + sprite[6], y + sprite[7], sprite[2], sprite[3], width * w1000 / 1000, height * h1000 / 1000);
				int spriteRight = x + sprite[6] + width * w1000 / 1000;
				if (right < spriteRight)
				{
					right = spriteRight;
				}
			}
			return right;
		}
		/// <summary>
		/// Draws a text command at an anchored position, with an optional highlight and an animated
		/// cursor. The hit box it returns is the shared drawCommand_tmp, which the next call
		/// overwrites.
		/// </summary>
		public int[] DrawCommand(bririlin.unity.ui.Graphics g, string str, float x, float y, int anchor, bool active, int margin, bool cursor, bririlin.unity.form.FormBase form, int frame)
		{
			bririlin.unity.ui.Font font = g.GetFont(null);
			float width = font.StringWidthF(str);
			int height = font.GetHeight();
			float[] pos = bririlin.unity.ui.Graphics.GetAnchorPositionF(x, y, width, height, anchor);
			int color = g.GetColor();
			if (active)
			{
				// The highlight reaches margin+4 past the text on each side and 2 above and below.
				// For a text width of 50 and a margin of 6, the fill is 70 wide but the returned
				// box is only 62 wide.
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 157, 187));
				g.FillRect(pos[0] - margin - 4f, pos[1] - 1f - 1f, width + margin * 2 + 8f, height + 2 + 2);
			}
			// The caller's color is saved before the highlight and restored here, so the text
			// keeps its original color.
			g.SetColor(color);
			g.DrawString(str, pos[0], pos[1]);
			// The cursor appears only when form is the top form. Its frame cycles by taking frame
			// modulo the frame count of seb 7.
			if (cursor && IsTopForm(form))
			{
				resCom_.DrawSeb(g, pos[0] + width + margin + 7f, pos[1] + 6f, 7, frame % resCom_.seb[7].GetMaxFrame());
			}
			// The box spans the text plus margin on each side and one pixel above. The extra 4
			// pixels of the highlight are not part of it.
			this.drawCommand_tmp[0] = (int)(pos[0] - margin);
			this.drawCommand_tmp[1] = (int)(pos[1] - 1f);
			this.drawCommand_tmp[2] = (int)width + margin * 2;
			this.drawCommand_tmp[3] = height + 2;
			return this.drawCommand_tmp;
		}
		/// <summary>
		/// Variant with a fixed box of width w centered on x. Only the text position follows
		/// anchor, while the highlight, the cursor and the returned box all center on x.
		/// </summary>
		public int[] DrawCommand(bririlin.unity.ui.Graphics g, string str, float x, float y, float w, int anchor, bool active, bool cursor, bririlin.unity.form.FormBase form, int frame)
		{
			bririlin.unity.ui.Font font = g.GetFont(null);
			int height = font.GetHeight();
			float width = font.StringWidthF(str);
			float[] pos = bririlin.unity.ui.Graphics.GetAnchorPositionF(x, y, width, height, anchor);
			int color = g.GetColor();
			if (active)
			{
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 157, 187));
				g.FillRect(x - w / 2f, pos[1] - 1f, w, height + 2);
			}
			g.SetColor(color);
			g.DrawString(str, pos[0], pos[1]);
			if (cursor && IsTopForm(form))
			{
				resCom_.DrawSeb(g, x + w / 2f + 7f, pos[1] + 6f, 7, frame % resCom_.seb[7].GetMaxFrame());
			}
			this.drawCommand_tmp[0] = (int)(x - w / 2f);
			this.drawCommand_tmp[1] = (int)(pos[1] - 1f);
			this.drawCommand_tmp[2] = (int)w;
			this.drawCommand_tmp[3] = height + 2;
			return this.drawCommand_tmp;
		}
		/// <summary>
		/// When registration is disabled, this returns the same "result\n110" layout without any
		/// network call, using "1" as the result. Otherwise the raw response text gets "\n110"
		/// appended.
		/// </summary>
		public byte[] CgiRegist(string cm, string r)
		{
			if (!Config.REGIST_ENABLE)
			{
				return StringEx.GetBytes("1\n" + 110);
			}
			string tgt = this.CgiRegistURL(cm, r);
			byte[] bytes = Http.Connect(tgt, null, true);
			return StringEx.GetBytes(JString.New(bytes) + "\n" + 110);
		}
		public string CgiRegistURL(string cm, string r)
		{
			// MakeQuery drops a parameter only when it is null. An empty string still adds "&cm=".
			cm = AppData.MakeQuery("&cm=", cm);
			r = AppData.MakeQuery("&r=", r);
			// For cm "abc" and r null, this appends "&ver=110&cm=abc" to the base URL.
			return Config.URL_REGIST + "&ver=" + 110 + cm + r;
		}
		public static string MakeQuery(string query, string param)
		{
			if (param == null)
			{
				return string.Empty;
			}
			return query + param;
		}
		/// <summary>
		/// Prefers the error text reported by Http and falls back to a fixed message when that text
		/// is null.
		/// </summary>
		public string GetHttpErrorText()
		{
			string text = "通信を許可し電波状況\nを確認して下さい";
			if (Http.GetErrorText() != null)
			{
				text = Http.GetErrorText();
			}
			return text;
		}
		/// <summary>
		/// Each short overload defaults padding to 0 and anchor to 1.
		/// </summary>
		public void DrawNumImage(bririlin.unity.ui.Graphics g, int seb, long value, int x, int y)
		{
			this.DrawNumImage(g, seb, string.Empty, value, string.Empty, x, y, 0, 1);
		}
		public void DrawNumImage(bririlin.unity.ui.Graphics g, int seb, long value, int x, int y, int anchor)
		{
			this.DrawNumImage(g, seb, string.Empty, value, string.Empty, x, y, 0, anchor);
		}
		public void DrawNumImage(bririlin.unity.ui.Graphics g, int seb, long value, int x, int y, int padding, int anchor)
		{
			this.DrawNumImage(g, seb, string.Empty, value, string.Empty, x, y, padding, anchor);
		}
		public void DrawNumImage(bririlin.unity.ui.Graphics g, int seb, string header, long value, string footer, int x, int y)
		{
			this.DrawNumImage(g, seb, header, value, footer, x, y, 0, 1);
		}
		public void DrawNumImage(bririlin.unity.ui.Graphics g, int seb, string header, long value, string footer, int x, int y, int padding)
		{
			this.DrawNumImage(g, seb, header, value, footer, x, y, padding, 1);
		}
		/// <summary>
		/// Draws value as digit frames of seb, with header and footer characters around it. The
		/// cell size comes from entries 4 and 5 of sprite 0 in frame 0, and every cell advances x
		/// by width+padding.
		/// </summary>
		public void DrawNumImage(bririlin.unity.ui.Graphics g, int seb, string header, long value, string footer, int x, int y, int padding, int anchor)
		{
			int[] sprite = this.resCom_.seb[seb].GetSprite(0, 0);
			int width = sprite[4];
			int height = sprite[5];
			// Only the absolute value is drawn here, because this overload never draws a sign
			// frame.
			bool negative = value < 0L;
			if (value < 0L)
			{
				value *= -1L;
			}
			long digits = 1L;
			long place = 1L;
			// Counts the digits and finds the top place value. For 4071, digits is 4 and place is
			// 1000. A value of 0 keeps 1 digit and place 1, so one 0 is drawn.
			for (long rest = value; rest / 10L > 0L; rest /= 10L)
			{
				place *= 10L;
				digits += 1L;
			}
			long total = digits + StringEx.Length(header) + StringEx.Length(footer);
			if (negative)
			{
				total += 1L;
			}
			// The padding after the last cell is not counted: 3 cells with a width of 10 and a
			// padding of 2 give 3*12-2 = 34.
			total = total * (width + padding) - padding;
			// Anchor bit 2 centers on x and bit 4 ends the string at x. Bit 32 centers vertically
			// on y and bit 64 puts the bottom at y.
			if ((anchor & 2) != 0)
			{
				x -= (int)(total / 2L);
			}
			else if ((anchor & 4) != 0)
			{
				x -= (int)total;
			}
			if ((anchor & 32) != 0)
			{
				y -= height / 2;
			}
			else if ((anchor & 64) != 0)
			{
				y -= height;
			}
			for (int i = 0; i < StringEx.Length(header); i++)
			{
				char c = StringEx.CharAt(header, i);
				if (c != ' ')
				{
					// A header character maps to a frame as c - '0', so '0' to '9' map to frames 0
					// to 9. A space draws nothing but still takes a cell.
					this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, c - '0', -1);
				}
				x += width + padding;
			}
			long remaining = value;
			for (int j = 0; j < digits; j++)
			{
				// Prints the leading digit and then drops it. For 4071 the frames drawn are 4, 0,
				// 7 and 1, as place goes 1000, 100, 10, 1.
				this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, (int)(remaining / place), -1);
				remaining %= place;
				place /= 10L;
				x += width + padding;
			}
			for (int k = 0; k < StringEx.Length(footer); k++)
			{
				char c2 = StringEx.CharAt(footer, k);
				if (c2 != ' ')
				{
					this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, c2 - '0', -1);
				}
				x += width + padding;
			}
		}
		public void DrawNumImageTight(bririlin.unity.ui.Graphics g, int seb, long value, int x, int y)
		{
			this.DrawNumImageTight(g, seb, string.Empty, value, string.Empty, x, y, 0, 1);
		}
		public void DrawNumImageTight(bririlin.unity.ui.Graphics g, int seb, long value, int x, int y, int anchor)
		{
			this.DrawNumImageTight(g, seb, string.Empty, value, string.Empty, x, y, 0, anchor);
		}
		public void DrawNumImageTight(bririlin.unity.ui.Graphics g, int seb, long value, int x, int y, int padding, int anchor)
		{
			this.DrawNumImageTight(g, seb, string.Empty, value, string.Empty, x, y, padding, anchor);
		}
		public void DrawNumImageTight(bririlin.unity.ui.Graphics g, int seb, string header, long value, string footer, int x, int y)
		{
			this.DrawNumImageTight(g, seb, header, value, footer, x, y, 0, 1);
		}
		public void DrawNumImageTight(bririlin.unity.ui.Graphics g, int seb, string header, long value, string footer, int x, int y, int padding)
		{
			this.DrawNumImageTight(g, seb, header, value, footer, x, y, padding, 1);
		}
		/// <summary>
		/// Same layout as DrawNumImage, except each cell is one pixel narrower.
		/// </summary>
		public void DrawNumImageTight(bririlin.unity.ui.Graphics g, int seb, string header, long value, string footer, int x, int y, int padding, int anchor)
		{
			int[] sprite = this.resCom_.seb[seb].GetSprite(0, 0);
			int width = sprite[4];
			int height = sprite[5];
			// Narrowing the cell by one makes neighbouring glyphs overlap by a pixel. With a
			// sprite width of 10 and a padding of 0, x advances by 9.
			width--;
			bool negative = value < 0L;
			if (value < 0L)
			{
				value *= -1L;
			}
			long digits = 1L;
			long place = 1L;
			for (long rest = value; rest / 10L > 0L; rest /= 10L)
			{
				place *= 10L;
				digits += 1L;
			}
			long total = digits + StringEx.Length(header) + StringEx.Length(footer);
			if (negative)
			{
				total += 1L;
			}
			total = total * (width + padding) - padding;
			if ((anchor & 2) != 0)
			{
				x -= (int)(total / 2L);
			}
			else if ((anchor & 4) != 0)
			{
				x -= (int)total;
			}
			if ((anchor & 32) != 0)
			{
				y -= height / 2;
			}
			else if ((anchor & 64) != 0)
			{
				y -= height;
			}
			for (int i = 0; i < StringEx.Length(header); i++)
			{
				char c = StringEx.CharAt(header, i);
				if (c != ' ')
				{
					this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, c - '0', -1);
				}
				x += width + padding;
			}
			long remaining = value;
			for (int j = 0; j < digits; j++)
			{
				this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, (int)(remaining / place), -1);
				remaining %= place;
				place /= 10L;
				x += width + padding;
			}
			for (int k = 0; k < StringEx.Length(footer); k++)
			{
				char c2 = StringEx.CharAt(footer, k);
				if (c2 != ' ')
				{
					this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, c2 - '0', -1);
				}
				x += width + padding;
			}
		}
		public void DrawNumMoneyImage(bririlin.unity.ui.Graphics g, int seb, long value, int x, int y)
		{
			this.DrawNumMoneyImage(g, seb, string.Empty, value, string.Empty, x, y, 0, 1);
		}
		public void DrawNumMoneyImage(bririlin.unity.ui.Graphics g, int seb, long value, int x, int y, int padding)
		{
			this.DrawNumMoneyImage(g, seb, string.Empty, value, string.Empty, x, y, padding, 1);
		}
		public void DrawNumMoneyImage(bririlin.unity.ui.Graphics g, int seb, long value, int x, int y, int padding, int anchor)
		{
			this.DrawNumMoneyImage(g, seb, string.Empty, value, string.Empty, x, y, padding, anchor);
		}
		public void DrawNumMoneyImage(bririlin.unity.ui.Graphics g, int seb, string header, long value, string footer, int x, int y)
		{
			this.DrawNumMoneyImage(g, seb, header, value, footer, x, y, 0, 1);
		}
		public void DrawNumMoneyImage(bririlin.unity.ui.Graphics g, int seb, string header, long value, string footer, int x, int y, int padding)
		{
			this.DrawNumMoneyImage(g, seb, header, value, footer, x, y, padding, 1);
		}
		/// <summary>
		/// Same layout as DrawNumImage, but a negative value also draws a minus sign in the cell
		/// reserved for it.
		/// </summary>
		public void DrawNumMoneyImage(bririlin.unity.ui.Graphics g, int seb, string header, long value, string footer, int x, int y, int padding, int anchor)
		{
			int[] sprite = this.resCom_.seb[seb].GetSprite(0, 0);
			int width = sprite[4];
			int height = sprite[5];
			bool negative = value < 0L;
			if (value < 0L)
			{
				value *= -1L;
			}
			long digits = 1L;
			long place = 1L;
			for (long rest = value; rest / 10L > 0L; rest /= 10L)
			{
				place *= 10L;
				digits += 1L;
			}
			long total = digits + StringEx.Length(header) + StringEx.Length(footer);
			if (negative)
			{
				total += 1L;
			}
			total = total * (width + padding) - padding;
			if ((anchor & 2) != 0)
			{
				x -= (int)(total / 2L);
			}
			else if ((anchor & 4) != 0)
			{
				x -= (int)total;
			}
			if ((anchor & 32) != 0)
			{
				y -= height / 2;
			}
			else if ((anchor & 64) != 0)
			{
				y -= height;
			}
			for (int i = 0; i < StringEx.Length(header); i++)
			{
				char c = StringEx.CharAt(header, i);
				if (c != ' ')
				{
					this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, c - '0', -1);
				}
				x += width + padding;
			}
			if (negative)
			{
				// Frame 45 is used as the minus glyph only when seb has more than 45 frames.
				// Otherwise a text "-" is drawn, white offset by 1 pixel and then black on top as
				// a shadow.
				if (45 < this.resCom_.seb[seb].GetMaxFrame())
				{
					this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, 45, -1);
				}
				else
				{
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
					g.DrawString("-", x + 1, y + 1, 16 | 1);
					g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
					g.DrawString("-", x, y, 16 | 1);
				}
				// The sign cell advances x just like a digit, so the digits stay in the place that
				// was measured.
				x += width + padding;
			}
			long remaining = value;
			for (int j = 0; j < digits; j++)
			{
				this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, (int)(remaining / place), -1);
				remaining %= place;
				place /= 10L;
				x += width + padding;
			}
			for (int k = 0; k < StringEx.Length(footer); k++)
			{
				char c2 = StringEx.CharAt(footer, k);
				if (c2 != ' ')
				{
					this.resCom_.seb[seb].DrawFrame(g, x, y, this.resCom_.img, c2 - '0', -1);
				}
				x += width + padding;
			}
		}
		/// <summary>
		/// Draws a number with a comma frame every three digits. Header and footer are whole seb
		/// ids drawn at frame 0, and int.MaxValue means there is none. Only horizontal anchor bits
		/// are applied, so y is used as given.
		/// </summary>
		public static void drawNumCommaImage(bririlin.unity.ui.Graphics g, bririlin.unity.ui.ResourceManager res, int seb, int header_seb, long value, int footer_seb, int x, int y, int padding, int anchor)
		{
			// Frame 10 of seb is the comma, and its own width is used in place of the digit width.
			int commaWidth = res.seb[seb].GetSprite(10, 0)[4];
			int width = res.seb[seb].GetSprite(0, 0)[4];
			bool negative = value < 0L;
			if (value < 0L)
			{
				value *= -1L;
			}
			int digits = 1;
			long place = 1L;
			for (long rest = value; rest / 10L > 0L; rest /= 10L)
			{
				place *= 10L;
				digits++;
			}
			int total = 0;
			if (header_seb != int.MaxValue)
			{
				total++;
			}
			if (footer_seb != int.MaxValue)
			{
				total++;
			}
			total += digits;
			if (negative)
			{
				total++;
			}
			total = total * (width + padding) - padding;
			// Counts one comma for every full group of three after the first digit. For 7 digits
			// that is 2 commas, and for 3 digits it is none.
			total += commaWidth * ((digits - 1) / 3);
			if (BitUtil.Check(anchor, 2))
			{
				x -= total / 2;
			}
			else if (BitUtil.Check(anchor, 4))
			{
				x -= total;
			}
			if (header_seb != int.MaxValue)
			{
				res.seb[header_seb].DrawFrame(g, x, y, res.img, 0, -1);
				x += width + padding;
			}
			if (negative)
			{
				AppData.DrawMinusImage(g, res, seb, x, y);
				x += width + padding;
			}
			long remaining = value;
			// groupEnd is the index of the digit before the first comma. For 7 digits it is 7-6-1
			// = 0, which gives the commas in 1,234,567. For 3 digits it is 2, and the check i <
			// digits-1 suppresses a comma after the last digit.
			int groupEnd = digits - (digits - 1) / 3 * 3 - 1;
			for (int i = 0; i < digits; i++)
			{
				res.seb[seb].DrawFrame(g, x, y, res.img, (int)(remaining / place), -1);
				remaining %= place;
				place /= 10L;
				x += width + padding;
				if (i == groupEnd && i < digits - 1)
				{
					res.seb[seb].DrawFrame(g, x, y, res.img, 10, -1);
					groupEnd += 3;
					x += commaWidth + padding;
				}
			}
			if (footer_seb != int.MaxValue)
			{
				res.seb[footer_seb].DrawFrame(g, x, y, res.img, 0, -1);
				x += width + padding;
			}
		}
		/// <summary>
		/// Same drawing as drawNumCommaImage, with the same header, footer and comma rules.
		/// </summary>
		public static void DrawNumMoneyCommaImage(bririlin.unity.ui.Graphics g, bririlin.unity.ui.ResourceManager res, int seb, int header_seb, long value, int footer_seb, int x, int y, int padding, int anchor)
		{
			int commaWidth = res.seb[seb].GetSprite(10, 0)[4];
			int width = res.seb[seb].GetSprite(0, 0)[4];
			bool negative = value < 0L;
			if (value < 0L)
			{
				value *= -1L;
			}
			int digits = 1;
			long place = 1L;
			for (long rest = value; rest / 10L > 0L; rest /= 10L)
			{
				place *= 10L;
				digits++;
			}
			int total = 0;
			if (header_seb != int.MaxValue)
			{
				total++;
			}
			if (footer_seb != int.MaxValue)
			{
				total++;
			}
			total += digits;
			if (negative)
			{
				total++;
			}
			total = total * (width + padding) - padding;
			total += commaWidth * ((digits - 1) / 3);
			if (BitUtil.Check(anchor, 2))
			{
				x -= total / 2;
			}
			else if (BitUtil.Check(anchor, 4))
			{
				x -= total;
			}
			if (header_seb != int.MaxValue)
			{
				res.seb[header_seb].DrawFrame(g, x, y, res.img, 0, -1);
				x += width + padding;
			}
			if (negative)
			{
				AppData.DrawMinusImage(g, res, seb, x, y);
				x += width + padding;
			}
			long remaining = value;
			int groupEnd = digits - (digits - 1) / 3 * 3 - 1;
			for (int i = 0; i < digits; i++)
			{
				res.seb[seb].DrawFrame(g, x, y, res.img, (int)(remaining / place), -1);
				remaining %= place;
				place /= 10L;
				x += width + padding;
				if (i == groupEnd && i < digits - 1)
				{
					res.seb[seb].DrawFrame(g, x, y, res.img, 10, -1);
					groupEnd += 3;
					x += commaWidth + padding;
				}
			}
			if (footer_seb != int.MaxValue)
			{
				res.seb[footer_seb].DrawFrame(g, x, y, res.img, 0, -1);
				x += width + padding;
			}
		}
		/// <summary>
		/// Prefers frame 45 of seb as the minus glyph and falls back to a shadowed text "-" when
		/// seb has 45 frames or fewer.
		/// </summary>
		private static void DrawMinusImage(bririlin.unity.ui.Graphics g, bririlin.unity.ui.ResourceManager res, int seb, int x, int y)
		{
			if (45 < res.seb[seb].GetMaxFrame())
			{
				res.seb[seb].DrawFrame(g, x, y, res.img, 45, -1);
			}
			else
			{
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(255, 255, 255));
				g.DrawString("-", x + 1, y + 1, 16 | 1);
				g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB(0, 0, 0));
				g.DrawString("-", x, y, 16 | 1);
			}
		}
		public void DrawFukidashi(bririlin.unity.ui.Graphics g, int x, int y, int fukidashi_id)
		{
			// The balloon picture is frame fukidashi_id of seb 20 in resCom_.
			this.resCom_.DrawSeb(g, x, y, 20, fukidashi_id);
		}
		public void DrawFukidashi(bririlin.unity.ui.Graphics g, int x, int y, string strOrg)
		{
			// The text goes through Language.LT and is trimmed. A new Balloon is created and drawn
			// on every call.
			string text = Language.LT(strOrg, string.Empty).Trim();
			Balloon balloon = new Balloon(text, -15972869);
			balloon.Draw(g, x, y);
		}
		public static void LifeImgSubLife()
		{
		}
		public static void AddLifeImage(string folder, bririlin.unity.ui.ResourceManager res)
		{
		}
		public static void AllUnuseImage()
		{
		}
		/// <summary>
		/// Records slot both in the static currentSaveSlot_ and in sysSave_.ints[10], then replaces
		/// save_ with a Property built from the static defaults.
		/// </summary>
		public void NewGame(int slot, bool newGame)
		{
			AppData.currentSaveSlot_ = slot;
			this.sysSave_.ints[10] = slot;
			this.save_ = new bririlin.unity.util.Property(AppData.defSaveP_, AppData.defSaveI_, AppData.defSaveL_, AppData.defSaveS_, AppData.defSaveB_);
			int num = 9;
			// With num at 9, ints[2] becomes 9/6 = 1. ints[3] becomes 3*24/6 = 12, then 12*60*60 =
			// 43200, minus 1800 gives 41400.
			this.save_.ints[2] = num / 6;
			this.save_.ints[3] = num % 6 * 24 / 6 * 60 * 60 - 1800;
			if (newGame)
			{
				this.LoadInheritData();
			}
		}
		public void SaveGame()
		{
			// Calls the overload with false.
			this.SaveGame(false);
		}
	}
}
