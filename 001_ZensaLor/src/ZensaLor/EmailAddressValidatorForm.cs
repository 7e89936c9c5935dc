/*
 * Collects an email address typed twice in a dialog and enables OK only when the first entry
 * parses as an address and both entries match, ignoring case. Typing in either box and leaving
 * either box route through the handlers to UpdateButtons, which shows the mismatch error on the
 * confirm box and toggles OK. Callers can read EmailAddress and IsValidEmailAddress after the
 * dialog closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace ZensaLor
{
	public class EmailAddressValidatorForm : Form
	{
		#region Fields

		private IContainer components;
		private TextBox txtEmail;
		private Label lblEmail;
		private Label lblConfirm;
		private TextBox txtConfirm;
		private Button btnOK;
		private Button btnCancel;
		private ErrorProvider errProvider;
		private ErrorProvider errProvider2;

		#endregion

		#region Constructors

		public EmailAddressValidatorForm()
		{
			InitializeComponent();
			// OK stays disabled until UpdateButtons finds both entries valid and matching.
			btnOK.Enabled = false;
		}

		#endregion

		#region Properties

		public bool IsValidEmailAddress
		{
			get
			{
				return IsValidEmail(txtEmail.Text) && 
					(string.Compare(txtEmail.Text, txtConfirm.Text, StringComparison.OrdinalIgnoreCase) == 0);

			}
		}

		public string EmailAddress
		{
			get { return txtEmail.Text; }
			set { txtEmail.Text = value; }
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Runs on each change to the address box and can only clear the invalid-address error;
		/// ConfirmLeave is what sets it.
		/// </summary>
		private void ConfirmChanged(object sender, EventArgs e)
		{
			var valid = IsValidEmail(txtEmail.Text);

			if (valid)
			{
				errProvider.Clear();
			}
			UpdateButtons(sender, e);
		}

		private void ConfirmLeave(object sender, EventArgs e)
		{
			errProvider.SetError(txtEmail, IsValidEmail(txtEmail.Text) ? null : Properties.Resources.INVALIDEMAILADDRESS);
			UpdateButtons(sender, e);
		}

		private void AddrLeave(object sender, EventArgs e)
		{
			ConfirmChanged(sender, e);
		}

		#endregion

		#region Methods

		public static bool IsValidEmail(string emailaddress)
		{
			// Validate that we have something, anything first
			if (emailaddress.Length < 5 || !emailaddress.Contains('@'))
				return false;

			try
			{
				// Only the constructor's FormatException matters here; the object is discarded.
				var addr = new MailAddress(emailaddress);
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
		}

		private void UpdateButtons(object sender, EventArgs e)
		{
			var matches = string.Compare(txtEmail.Text, txtConfirm.Text, StringComparison.OrdinalIgnoreCase) == 0;

			if (matches)
				errProvider2.Clear();
			else
				errProvider2.SetError(txtConfirm, txtConfirm.Text.Length < txtEmail.Text.Length ? null : Properties.Resources.MATCHERR);

			btnOK.Enabled = matches && IsValidEmail(txtEmail.Text);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting the form's DialogResult here closes a modal dialog with OK, even though the
			// button's own DialogResult is Cancel.
			DialogResult = DialogResult.OK;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.lblConfirm = new System.Windows.Forms.Label();
			this.txtConfirm = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.errProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errProvider2)).BeginInit();
			this.SuspendLayout();
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(12, 29);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(225, 20);
			this.txtEmail.TabIndex = 0;
			this.txtEmail.TextChanged += new System.EventHandler(this.ConfirmChanged);
			this.txtEmail.Leave += new System.EventHandler(this.ConfirmLeave);
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Location = new System.Drawing.Point(12, 11);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(79, 13);
			this.lblEmail.TabIndex = 1;
			this.lblEmail.Text = "E-mail address:";
			// 
			// lblConfirm
			// 
			this.lblConfirm.AutoSize = true;
			this.lblConfirm.Location = new System.Drawing.Point(12, 59);
			this.lblConfirm.Name = "lblConfirm";
			this.lblConfirm.Size = new System.Drawing.Size(82, 13);
			this.lblConfirm.TabIndex = 3;
			this.lblConfirm.Text = "Confirm the address:";
			// 
			// txtConfirm
			// 
			this.txtConfirm.Location = new System.Drawing.Point(12, 77);
			this.txtConfirm.Name = "txtConfirm";
			this.txtConfirm.Size = new System.Drawing.Size(225, 20);
			this.txtConfirm.TabIndex = 1;
			this.txtConfirm.TextChanged += new System.EventHandler(this.UpdateButtons);
			this.txtConfirm.Leave += new System.EventHandler(this.AddrLeave);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Location = new System.Drawing.Point(93, 112);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(173, 112);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// errProvider
			// 
			this.errProvider.ContainerControl = this;
			// 
			// errProvider2
			// 
			this.errProvider2.ContainerControl = this;
			// 
			// EmailAddressValidatorForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(260, 144);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblConfirm);
			this.Controls.Add(this.txtConfirm);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.txtEmail);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmailAddressValidatorForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Notification E-mail";
			((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProvider2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
