/*
 * A user control that paints its client area with a vertical black-to-BackColor gradient, repaints
 * when that color is set, and re-enables itself whenever it is disabled.
 */
namespace Ch12_HandleDefaultProperties 
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class UserControl1 : System.Windows.Forms.UserControl
	{
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Holds BackColor's value in place of the base storage; it starts at the default control back
    /// color.
    /// </summary>
    private Color myBackColor = Control.DefaultBackColor;

    public UserControl1()
    {
			InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            if (components != null)
                components.Dispose();

        base.Dispose(disposing);

    }

    private void InitializeComponent()
    {
			this.Name = "UserControl1";
			this.Size = new System.Drawing.Size(192, 120);
			this.Load += new System.EventHandler(this.UserControl1_Load);
			this.EnabledChanged += new System.EventHandler(this.UserControl1_EnabledChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserControl1_Paint);
    }

    private void UserControl1_Load(
			object sender, System.EventArgs e)
    {
    }

    private void UserControl1_EnabledChanged(
			object sender, System.EventArgs e)
    {
			// Re-enabling raises EnabledChanged again, but the check then finds the control
			// enabled and stops.
			if ( !this.Enabled )
				this.Enabled = true;
    }

    public override Color BackColor
    {
        get
        {
            return myBackColor;
        }
        set
        {
            myBackColor = value;
            // Queues a repaint so the gradient shows the new color.
            this.Invalidate();
        }
    }

    private void UserControl1_Paint(
			object sender, 
			System.Windows.Forms.PaintEventArgs e)
    {
	  	// The brush spans the whole client rectangle, so a partial repaint of the clip region
	  	// still matches the full gradient.
	  	System.Drawing.Drawing2D.LinearGradientBrush gBrush = 
				new System.Drawing.Drawing2D.LinearGradientBrush(
				this.ClientRectangle,
				Color.Black, myBackColor, 
				System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			e.Graphics.FillRectangle(gBrush, e.ClipRectangle);
			gBrush.Dispose();
    }

	}
}
