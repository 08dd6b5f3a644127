/*
 * Hosts a steel-blue UserControl1 on a plain form and runs the form's message loop.
 */
using System.Drawing;
using System.Windows.Forms;
using Ch12_HandleDefaultProperties;

static class Example
{
	[System.STAThread]
	static void Main()
	{
		var form = new Form();
		form.Controls.Add(new UserControl1 { BackColor = Color.SteelBlue });
		Application.Run(form);
	}
}
