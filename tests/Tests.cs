/*
 * Console checks for UserControl1: the pixels at its top and bottom rows, that it re-enables
 * itself, and matching output when only a lower part is painted; the exit code is the failure
 * count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ch12_HandleDefaultProperties;

class PartPainted : UserControl1
{
	public Color RowColor(Rectangle part, int row)
	{
		var bmp = new Bitmap(Width, Height);
		// Calls OnPaint directly with part as the clip rectangle, drawing into an offscreen bitmap
		// the control's size.
		using (var g = Graphics.FromImage(bmp)) OnPaint(new PaintEventArgs(g, part));
		return bmp.GetPixel(5, row);
	}
}

static class Tests
{
	static int passed, failed;

	static void Check(string name, bool ok)
	{
		if (ok) passed++; else failed++;
		Console.WriteLine((ok ? "ok   " : "FAIL ") + name);
	}

	static bool Near(Color a, Color b)
	{
		// Summed channel differences under 24 count as equal, so a drift of 10, 8 and 5 still
		// matches.
		return Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B) < 24;
	}

	static int Main()
	{
		var c = new UserControl1();
		var bmp = new Bitmap(c.Width, c.Height);
		c.BackColor = Color.FromArgb(0, 128, 255);
		c.DrawToBitmap(bmp, c.ClientRectangle);
		bool first = Near(bmp.GetPixel(5, 0), Color.Black) && Near(bmp.GetPixel(5, c.Height - 1), c.BackColor);
		c.BackColor = Color.FromArgb(255, 200, 0);
		c.DrawToBitmap(bmp, c.ClientRectangle);
		Check("paints black down to BackColor, and follows a new one", first && Near(bmp.GetPixel(5, c.Height - 1), c.BackColor));

		c.Enabled = false;
		Check("turns itself back on when disabled", c.Enabled);

		var p = new PartPainted { BackColor = Color.FromArgb(0, 128, 255) };
		// Row 60 must be identical whether painted with the whole client area or with a clip
		// starting at that row.
		Check("a lower part repaints as in the whole", p.RowColor(p.ClientRectangle, 60) == p.RowColor(new Rectangle(0, 60, 192, 60), 60));

		Console.WriteLine(passed + " passed, " + failed + " failed");
		return failed;
	}
}
