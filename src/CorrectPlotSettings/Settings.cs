/*
 * Opens a resizable tool window whose property grid fills the client area and edits a new
 * AllSettings object.
 */
using System.Windows.Forms;

namespace CorrectPlotSettings
{
	/// <summary>
	/// Settings window: a property grid over AllSettings.
	/// </summary>
	public class Settings : System.Windows.Forms.Form
	{
		private PropertyGrid propertyGridSettings = new PropertyGrid();

		public Settings()
		{
			propertyGridSettings.Dock = DockStyle.Fill;
			// Each window gets its own AllSettings, yet the grid's setters write static fields, so
			// edits are shared.
			propertyGridSettings.SelectedObject = new AllSettings();
			this.ClientSize = new System.Drawing.Size(336, 400);
			this.Controls.Add(propertyGridSettings);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Text = "Settings";
		}
	}
}
