// Replacement of the framework's drawing types. Graphics, Font and Image are plain stand-ins for the
// renderer, which is not rebuilt: Graphics records each drawing call as a line of text in calls_.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace bririlin.unity.ui
{
	public class Image
	{
	}
	public class Font
	{
		public int GetHeight()
		{
			return 16;
		}
		public float StringWidthF(string str)
		{
			return str.Length * 8f;
		}
	}
	public class Graphics
	{
		public List<string> calls_ = new List<string>();
		private Font font_ = new Font();
		private int color_ = GetColorOfRGB(0, 0, 0);
		public Font GetFont(Font font)
		{
			return font_;
		}
		public int GetColor()
		{
			return color_;
		}
		public void SetColor(int color)
		{
			color_ = color;
		}
		public static int GetColorOfRGB(int r, int g, int b)
		{
			return (int)(0xFF000000 | (uint)(r << 16 | g << 8 | b));
		}
		public static float[] GetAnchorPositionF(float x, float y, float w, float h, int anchor)
		{
			if ((anchor & 2) != 0)
			{
				x -= w / 2f;
			}
			else if ((anchor & 4) != 0)
			{
				x -= w;
			}
			if ((anchor & 32) != 0)
			{
				y -= h / 2f;
			}
			else if ((anchor & 64) != 0)
			{
				y -= h;
			}
			return new float[] { x, y };
		}
		public void DrawImage(Image img, float x, float y, int sx, int sy, int w, int h)
		{
			Record("DrawImage", x, y, sx, sy, w, h);
		}
		public void FillRect(float x, float y, float w, float h)
		{
			Record("FillRect", x, y, w, h);
		}
		public void DrawString(string str, float x, float y)
		{
			Record("DrawString", str, x, y);
		}
		public void DrawString(string str, float x, float y, int anchor)
		{
			float[] p = GetAnchorPositionF(x, y, font_.StringWidthF(str), font_.GetHeight(), anchor);
			DrawString(str, p[0], p[1]);
		}
		private void Record(string call, params object[] args)
		{
			calls_.Add(call + " " + color_.ToString("X8") + " " + string.Join(",", args));
		}
	}
	/// <summary>
	/// A sprite table: each sprite is [frame, image, src x, src y, width, height, x offset, y offset].
	/// </summary>
	public class Seb
	{
		public List<int[]> sprites_ = new List<int[]>();
		public int[][] GetSprites(int frame)
		{
			return sprites_.Where(s => s[0] == frame).ToArray();
		}
		public int[] GetSprite(int frame, int i)
		{
			return GetSprites(frame)[i];
		}
		public int GetMaxFrame()
		{
			return sprites_.Max(s => s[0]) + 1;
		}
		public void DrawFrame(Graphics g, float x, float y, Image[] imgs, int frame, int mode)
		{
			foreach (int[] s in GetSprites(frame))
			{
				g.DrawImage(imgs[s[1]], x + s[6], y + s[7], s[2], s[3], s[4], s[5]);
			}
		}
	}
	/// <summary>
	/// Reads a sprite table file: one sprite a line, its seb number followed by the sprite's 8 ints.
	/// The art is missing, so every image is a blank placeholder.
	/// </summary>
	public class ResourceManager
	{
		public Seb[] seb;
		public Image[] img;
		public ResourceManager(string path)
		{
			int[][] rows = File.ReadAllLines(path).Where(l => l.Trim() != "").Select(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray()).ToArray();
			seb = new Seb[rows.Max(r => r[0]) + 1];
			img = new Image[rows.Max(r => r[2]) + 1];
			foreach (int[] r in rows)
			{
				(seb[r[0]] ??= new Seb()).sprites_.Add(r[1..]);
				img[r[2]] ??= new Image();
			}
		}
		public void DrawSeb(Graphics g, float x, float y, int seb, int frame)
		{
			this.seb[seb].DrawFrame(g, x, y, img, frame, -1);
		}
	}
	public class Balloon
	{
		private string[] lines_;
		private int color_;
		public Balloon(string text, int color)
		{
			lines_ = text.Split('\n');
			color_ = color;
		}
		public void Draw(Graphics g, float x, float y)
		{
			Font font = g.GetFont(null);
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.FillRect(x, y, lines_.Max(font.StringWidthF), lines_.Length * font.GetHeight());
			g.SetColor(color_);
			for (int i = 0; i < lines_.Length; i++)
			{
				g.DrawString(lines_[i], x, y + i * font.GetHeight());
			}
		}
	}
	public static class Language
	{
		/// <summary>
		/// Only the game's own language exists here, so the text is its own translation.
		/// </summary>
		public static string LT(string text, string def)
		{
			return text;
		}
	}
}
