// Stand-in for DevExpress (DevExpress.XtraEditors repository items of bar edit items), written from the
// project's callers: each makes the WinForms editor a BarEditItem hosts (check box, progress bar,
// numeric up-down, track bar) and reads and writes its value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines
	{
		Glyph,
		Combo
	}

	public enum ProgressViewStyle
	{
		Solid,
		Broken
	}

	public enum BorderStyles
	{
		Default,
		NoBorder
	}

	public enum ShowDropDown
	{
		Never,
		SingleClick,
		DoubleClick
	}

	public delegate void QueryProcessKeyEventHandler(object sender, QueryProcessKeyEventArgs e);

	/// <summary>Asks whether the editor keeps a key; a key it does not keep goes to the bar.</summary>
	public class QueryProcessKeyEventArgs : EventArgs
	{
		public QueryProcessKeyEventArgs(Keys keyData)
		{
			KeyData = keyData;
		}

		public Keys KeyData { get; }

		public bool IsNeededKey { get; set; } = true;
	}

	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
		}

		public ButtonPredefines Kind { get; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public enum ScrollThumbStyle
	{
		Default,
		ArrowDownRight
	}

	public class RepositoryItemToggleSwitch : RepositoryItem
	{
		public string OnText { get; set; } = "On";

		public string OffText { get; set; } = "Off";

		/// <summary>
		/// The editor is a push-button check box whose caption swaps between OnText and OffText,
		/// not the sliding switch DevExpress draws.
		/// </summary>
		internal override Control CreateEditor()
		{
			var box = new CheckBox { Appearance = Appearance.Button, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = OffText };
			box.CheckedChanged += (s, e) => box.Text = box.Checked ? OnText : OffText;
			return box;
		}

		internal override object GetValue(Control editor)
		{
			return ((CheckBox)editor).Checked;
		}

		internal override void SetValue(Control editor, object value)
		{
			((CheckBox)editor).Checked = value is bool && (bool)value;
		}

		internal override void OnChanged(Control editor, EventHandler handler)
		{
			((CheckBox)editor).CheckedChanged += handler;
		}
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		public ProgressViewStyle ProgressViewStyle { get; set; }

		internal override Control CreateEditor()
		{
			return new ProgressBar { Style = ProgressViewStyle == ProgressViewStyle.Broken ? ProgressBarStyle.Blocks : ProgressBarStyle.Continuous };
		}

		internal override object GetValue(Control editor)
		{
			return ((ProgressBar)editor).Value;
		}

		internal override void SetValue(Control editor, object value)
		{
			var bar = (ProgressBar)editor;
			bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Convert.ToInt32(value ?? 0)));
		}

		internal override void OnChanged(Control editor, EventHandler handler)
		{
		}
	}

	public class RepositoryItemSpinEdit : RepositoryItem
	{
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();

		internal override Control CreateEditor()
		{
			return new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue };
		}

		internal override object GetValue(Control editor)
		{
			return decimal.Parse(editor.Text);
		}

		internal override void SetValue(Control editor, object value)
		{
			((NumericUpDown)editor).Value = Convert.ToDecimal(value ?? 0);
		}

		/// <summary>A number typed in the box counts at once: NumericUpDown would take it only as the box loses the focus, which a click in its menu does not do.</summary>
		internal override void OnChanged(Control editor, EventHandler handler)
		{
			editor.TextChanged += (s, e) =>
			{
				if (decimal.TryParse(editor.Text, out _))
					handler(s, e);
			};
		}
	}

	public class ClearButton : EditorButton
	{
		public ClearButton() : base(ButtonPredefines.Glyph)
		{
		}
	}

	public class SearchButton : EditorButton
	{
		public SearchButton() : base(ButtonPredefines.Glyph)
		{
		}
	}

	/// <summary>A text box that raises EditValueChanged as its text changes and QueryProcessKey for each key.</summary>
	public class RepositoryItemSearchControl : RepositoryItem
	{
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();

		public int DropDownRows { get; set; }

		public ShowDropDown ShowDropDown { get; set; }

		public event EventHandler EditValueChanged;

		public event QueryProcessKeyEventHandler QueryProcessKey;

		/// <summary>
		/// A plain TextBox is made: Buttons, DropDownRows and ShowDropDown change nothing here,
		/// whereas DevExpress draws the buttons added to Buttons.
		/// </summary>
		internal override Control CreateEditor()
		{
			var box = new TextBox();
			box.TextChanged += (s, e) => EditValueChanged?.Invoke(box, e);
			box.KeyDown += (s, e) =>
			{
				var args = new QueryProcessKeyEventArgs(e.KeyData);
				QueryProcessKey?.Invoke(box, args);
				e.Handled = !args.IsNeededKey;
			};
			return box;
		}
	}

	public class RepositoryItemZoomTrackBar : RepositoryItem
	{
		public VertAlignment Alignment { get; set; }

		public bool AllowFocused { get; set; } = true;

		public BorderStyles BorderStyle { get; set; }

		public int Maximum { get; set; } = 10;

		public int Middle { get; set; } = 5;

		public ScrollThumbStyle ScrollThumbStyle { get; set; }

		/// <summary>
		/// A plain TrackBar takes only Maximum and AllowFocused; Middle, Alignment, BorderStyle and
		/// ScrollThumbStyle change nothing, unlike DevExpress, whose zoom track bar puts Middle at
		/// its centre.
		/// </summary>
		internal override Control CreateEditor()
		{
			return new TrackBar { Maximum = Maximum, TickStyle = TickStyle.None, AutoSize = false, Height = 24, TabStop = AllowFocused };
		}

		internal override object GetValue(Control editor)
		{
			return ((TrackBar)editor).Value;
		}

		internal override void SetValue(Control editor, object value)
		{
			var bar = (TrackBar)editor;
			bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Convert.ToInt32(value ?? 0)));
		}

		internal override void OnChanged(Control editor, EventHandler handler)
		{
			((TrackBar)editor).ValueChanged += handler;
		}
	}
}
