/*
 * Captures a form's location, size and window state in a serializable object and later reapplies
 * them to a form.
 */
namespace ZensaLor.Common
{
	using System;
	using System.Windows.Forms;

	[Serializable]
	public class FormState
	{
		public System.Drawing.Point Location
		{
			get;
			set;
		}

		public System.Drawing.Size Size
		{
			get;
			set;
		}

		public System.Windows.Forms.FormWindowState State
		{
			get;
			set;
		}

		public static FormState FromForm(System.Windows.Forms.Form f)
		{
			return new FormState() { Location = f.Location, Size = f.Size, State = f.WindowState };
		}

		public void RestoreState(System.Windows.Forms.Form f)
		{
			// A minimized state is not reapplied, so a form saved while minimized keeps its
			// current window state.
			if (this.State != FormWindowState.Minimized)
			{
				f.WindowState = this.State;
			}

			if (this.State == FormWindowState.Normal)
			{
				f.Size = this.Size;

				foreach (var screen in Screen.AllScreens)
				{
					// The saved rectangle must fit strictly inside one screen's working area;
					// otherwise location and StartPosition are left unchanged.
					if (this.Location.X > screen.WorkingArea.Left && this.Location.Y > screen.WorkingArea.Top
												   && this.Location.X + this.Size.Width < screen.WorkingArea.Right && this.Location.Y + this.Size.Height < screen.WorkingArea.Bottom)
					{
						f.Location = this.Location;
						f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
						break;
					}
				}
			}
		}
	}
}
