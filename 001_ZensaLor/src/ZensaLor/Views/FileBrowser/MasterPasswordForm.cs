/*
 * Asks for a new password twice, scores the first entry live on a strength bar, and returns it
 * through Password only when both entries match. Each change to the password box recomputes a
 * 1–100 score with CalculateStrength, which draws its repeat penalty from GetRepeatChars. The
 * score is mapped to a label and a bar color using matching thresholds. Leaving the confirm box
 * with a mismatch puts an error icon on it, and any edit of the confirm box clears that icon. OK
 * re-checks the match and keeps the dialog open when the entries differ.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using ZensaLor.Core;

namespace ZensaLor.Views.FileBrowser
{
    public class MasterPasswordForm : Form
    {
        private System.ComponentModel.IContainer components;

        private Button cancelBtn;
        private Button okBtn;
        private Label confirmLbl;
        private SecurePasswordTextBox.SecureTextBox confirmTxt;
        private Label passwordLbl;
        private SecurePasswordTextBox.SecureTextBox passwordTxt;
        private GroupBox eraseCredGrp;
        private PasswordStrengthControl passwordStrengthPct;
        private ErrorProvider errorProvider;

        public MasterPasswordForm()
        {
            InitializeComponent();
            this.DialogResult = DialogResult.Cancel;
            passwordTxt.TextChanged += PasswordStrengthChanged;
            // Clears the icon on any confirm edit, so a stale mismatch mark does not linger until
            // the next Leave.
            confirmTxt.TextChanged += ClearError;
        }

        private void ClearError(object sender, EventArgs e)
        {
            errorProvider.Clear();
        }

        private void PasswordStrengthChanged(object sender, EventArgs e)
        {
            // An empty password string scores 1, which shows as Bad on a red bar.
            passwordStrengthPct.Strength = CalculateStrength(passwordTxt.SecureText.Unwrap());
            passwordStrengthPct.StrengthText = passwordStrengthPct.Strength == 0 ? "" : GetStrengthText(passwordStrengthPct.Strength);
            passwordStrengthPct.SolidColor = BarColor(passwordStrengthPct.Strength);
        }

        public SecureString Password
        {
            get { return passwordTxt.SecureText; }
        }

        void okBtn_Click(object sender, EventArgs e)
        {
            // On a mismatch, DialogResult stays at Cancel and the method returns before Close, so
            // the user can correct the entries without losing them.
            if (!passwordTxt.SecureText.Matches(confirmTxt.SecureText))
            {
                MessageDialog.Show(this, "You confirmed your new password incorrectly.  Please correctly confirm your new password.", "Password Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }

            Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Whenever the user hits the leave event, if their password does not match, put a validation tooltip.
        /// </summary>
        private void OnLeaveConfirm(object sender, EventArgs e)
        {
            if (!passwordTxt.SecureText.Matches(confirmTxt.SecureText))
            {
                errorProvider.SetError(confirmTxt, "Your password does not match.");
            }
        }
        
        /// <summary>
        /// A function that determine's the password's bar color given a strength. 
        /// </summary>
        /// <param name="strength">The password strength (0 - 100).</param>
        /// <returns>The color in which the password strength should be.</returns>
        private Color BarColor(int strength)
        {
            switch (strength)
            {
                case 0: // no password
                    return Color.Red;
                default:
                    // These thresholds (2, 45, 75) mirror GetStrengthText; change both together so
                    // the color and the label stay in step.
                    if (strength < 2) return Color.Red;
                    if (strength < 45) return Color.Orange;
                    if (strength < 75) return Color.YellowGreen;
                    return Color.Green;
            }
        }

        /// <summary>
        /// Calculates the password's strength percentage. 
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns>Password strength ratio from 1-100.</returns>
        private int CalculateStrength(string password)
        {
            var score = 0;
            // If no password given, just exit.
            if (password.Length < 1)
            {
                return 1;
            }

            // The basic strength is the difference in string length with all repeat
            // characters removed.
            score += password.Length * 4;
            // Each term is the length lost when GetRepeatChars drops repeated blocks, so it is
            // zero or negative. Example, "aaaa": 4*4=16, then block sizes 1, 2, 3 and 4 keep "a",
            // "aa", "aaaa" and "aaaa". That gives -3, -2, 0 and 0, for a score of 11, shown as
            // Weak.
            score += (GetRepeatChars(1, password).Length - password.Length);
            score += (GetRepeatChars(2, password).Length - password.Length);
            score += (GetRepeatChars(3, password).Length - password.Length);
            score += (GetRepeatChars(4, password).Length - password.Length);
            
            // Add bonus for password being 7+ characters.
            if (password.Length > 6)
            {
                score += 10;
            }

            // Add bonus if there's digits.
            if (password.Any(char.IsDigit))
            {
                score += 20;
            }

            // Add bonus if there's uppercase.
            if (password.Any(char.IsUpper))
            {
                score += 20;
            }
            
            // Repeat penalties can push a short password below zero; clamping to 1 keeps every
            // non-empty result in the Bad range or above.
            if (score < 1)
            {
                score = 1;
            }

            // Percentage is capped at 100.
            if (score > 100)
                score = 100;

            // The result lies in 1–100; without repeats, 25 characters reach the cap from length
            // alone.
            return score;
        }

        /// <summary>
        /// A method that looks for repeating characters in a string and returns
        /// the string with all repeating characters of a specified number removed.
        /// </summary>
        /// <param name="minRepCount">The minimum amount of each character that is required to affect the final result.</param>
        /// <param name="password">The password to evaluate.</param>
        /// <returns>The original string with all characters repeating a certain number 
        ///          of times removed.  This makes it easy to evaluate the number of repeating
        ///          characters and their significance (or total disregard) to overall password strength.</returns>
        private static string GetRepeatChars(int minRepCount, string password)
        {
            var returnItem = string.Empty;
            for (var i = 0; i < password.Length; i++)
            {
                var matched = true;
                var j = 0;
                // Compares the block of minRepCount characters at i with the block right after it,
                // stopping early if the second block would run past the end of the string.
                for (; j < minRepCount && i + j + minRepCount < password.Length; j++)
                {
                    matched = matched && (password[i + j] == password[i + j + minRepCount]);
                }
                // A block that did not fit completely counts as no match, so the tail of the
                // string is always kept.
                if (j < minRepCount)
                {
                    matched = false;
                }
                if (matched)
                {
                    // Skips the first copy of the repeated block; the loop's i++ then lands on the
                    // second copy, which is tested again. Example: "abab" with a block size of 2
                    // drops the first "ab" and keeps "ab".
                    i += minRepCount - 1;
                }
                else
                {
                    returnItem = returnItem + password[i].ToString();
                }
            }
            return returnItem;
        }

        /// <summary>
        /// A method that determines the strength text to be used in the 
        /// password strength meter, given a strength value.
        /// </summary>
        /// <param name="strength">The strength percentage for the given password.</param>
        /// <returns>The text describing the strength.</returns>
        private string GetStrengthText(int strength)
        {
            switch (strength)
            {
                case 0: // no password
                    return "";
                default:
                    // Same cut points as BarColor: 1 is Bad, 2–44 Weak, 45–74 Good, and 75 and up
                    // Great!.
                    if (strength < 2) return "Bad";
                    if (strength < 45) return "Weak";
                    if (strength < 75) return "Good";
                    return "Great!";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns the ErrorProvider, and the controls are disposed by the base
                // class.
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Initialization

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SecureString confirmPassword = new SecureString();
            SecureString masterPassword = new SecureString();
            cancelBtn = new Button();
            okBtn = new Button();
            passwordLbl = new Label();
            confirmLbl = new Label();
            eraseCredGrp = new GroupBox();
            errorProvider = new ErrorProvider(components);
            passwordStrengthPct = new PasswordStrengthControl();
            passwordTxt = new SecurePasswordTextBox.SecureTextBox();
            confirmTxt = new SecurePasswordTextBox.SecureTextBox();
            eraseCredGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // cancelBtn
            // 
            cancelBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(268, 109);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(75, 23);
            cancelBtn.TabIndex = 2;
            cancelBtn.Text = "&Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            cancelBtn.Click += OnCancel;
            // 
            // okBtn
            // 
            okBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            okBtn.Location = new Point(183, 109);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(75, 23);
            okBtn.TabIndex = 1;
            okBtn.Text = "&OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += okBtn_Click;
            // 
            // passwordLbl
            // 
            passwordLbl.AutoSize = true;
            passwordLbl.Location = new Point(16, 25);
            passwordLbl.Name = "passwordLbl";
            passwordLbl.Size = new Size(53, 13);
            passwordLbl.TabIndex = 0;
            passwordLbl.Text = "Password";
            // 
            // confirmLbl
            // 
            confirmLbl.AutoSize = true;
            confirmLbl.Location = new Point(16, 51);
            confirmLbl.Name = "confirmLbl";
            confirmLbl.Size = new Size(91, 13);
            confirmLbl.TabIndex = 2;
            confirmLbl.Text = "Confirm Password";
            // 
            // eraseCredGrp
            // 
            eraseCredGrp.Controls.Add(passwordStrengthPct);
            eraseCredGrp.Controls.Add(passwordLbl);
            eraseCredGrp.Controls.Add(confirmLbl);
            eraseCredGrp.Controls.Add(passwordTxt);
            eraseCredGrp.Controls.Add(confirmTxt);
            eraseCredGrp.Location = new Point(11, 2);
            eraseCredGrp.Name = "eraseCredGrp";
            eraseCredGrp.Size = new Size(331, 102);
            eraseCredGrp.TabIndex = 0;
            eraseCredGrp.TabStop = false;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // passwordStrengthPct
            // 
            passwordStrengthPct.ForeGroundColor = SystemColors.Control;
            passwordStrengthPct.Location = new Point(112, 73);
            passwordStrengthPct.Name = "passwordStrengthPct";
            passwordStrengthPct.SegmentationGap = 0;
            passwordStrengthPct.Size = new Size(193, 23);
            passwordStrengthPct.StrengthText = "Empty";
            passwordStrengthPct.TabIndex = 4;
            passwordStrengthPct.TabStop = false;
            passwordStrengthPct.Text = "passwordStrengthPct";
            // 
            // passwordTxt
            // 
            passwordTxt.Location = new Point(112, 22);
            passwordTxt.Name = "passwordTxt";
            passwordTxt.PasswordChar = '*';
            passwordTxt.SecureText = confirmPassword;
            passwordTxt.Size = new Size(193, 20);
            passwordTxt.TabIndex = 1;
            //
            // confirmTxt
            //
            confirmTxt.Location = new Point(112, 48);
            confirmTxt.Name = "confirmTxt";
            confirmTxt.PasswordChar = '*';
            confirmTxt.SecureText = masterPassword;
            confirmTxt.Size = new Size(193, 20);
            confirmTxt.TabIndex = 3;
            confirmTxt.Leave += OnLeaveConfirm;
            // 
            // MasterPasswordForm
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelBtn;
            ClientSize = new Size(354, 139);
            Controls.Add(eraseCredGrp);
            Controls.Add(cancelBtn);
            Controls.Add(okBtn);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "LockForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ZensaLor Login Control";
            TransparencyKey = Color.Magenta;
            eraseCredGrp.ResumeLayout(false);
            eraseCredGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
