/*
 * Shows the product name and version with the current licence state, and lets the user enter a
 * licensee and key to register. The constructor fills in the licensee and the notification address
 * from LicenseChecker.Registration; EditEmailAddress changes only the address held in the form.
 * Register builds a new registration from what was entered and from this machine, passes it with
 * the validator to LicenseChecker.Initialize, and ShowState then reads the outcome back from
 * LicenseChecker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor;
using ZensaLor.Model;
using ZensaLor.Model.Entity;
using ZensaLor.Model.License;

/// <summary>
/// About and Licence: the product, its version and the licence state; a licence key entered here goes to the
/// licence validator, and what it answers becomes the licence state.
/// </summary>
internal sealed class LicenseForm : Form
{
    private readonly ILicenseValidator validator;
    private readonly Label stateLabel = new Label { Location = new Point(12, 40), Size = new Size(436, 44) };
    private readonly TextBox licenseeBox = new TextBox { Location = new Point(100, 92), Size = new Size(348, 20) };
    private readonly TextBox keyBox = new TextBox { Location = new Point(100, 120), Size = new Size(348, 48), Multiline = true };
    private readonly Button registerButton = new Button { Text = "Register", Location = new Point(292, 206), Enabled = false };
    /// <summary>
    /// Held in the form rather than in a text box; it goes into the next Register call and changes
    /// only through EditEmailAddress.
    /// </summary>
    private string emailAddress;

    public LicenseForm(string title, ILicenseValidator validator)
    {
        this.validator = validator;
        Text = title;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(460, 240);
        var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(373, 206) };
        var email = new LinkLabel { Text = "Notification e-mail address...", Location = new Point(100, 176), AutoSize = true };
        Controls.AddRange(new Control[]
        {
            new Label { Text = string.Format("{0} {1}", Application.ProductName, EntityHelper.Version), Location = new Point(12, 12), AutoSize = true, Font = new Font(Font.FontFamily, 12F, FontStyle.Bold) },
            stateLabel, new Label { Text = "Licensee:", Location = new Point(12, 95), AutoSize = true }, licenseeBox,
            new Label { Text = "Licence key:", Location = new Point(12, 123), AutoSize = true }, keyBox, email, registerButton, close
        });
        CancelButton = close;
        licenseeBox.Text = LicenseChecker.Registration.Licensee;
        emailAddress = LicenseChecker.Registration.EmailAddress;
        // Register stays disabled while the key is blank or only spaces.
        keyBox.TextChanged += (sender, e) => registerButton.Enabled = keyBox.Text.Trim().Length > 0;
        registerButton.Click += (sender, e) => Register(licenseeBox.Text.Trim(), keyBox.Text.Trim());
        email.LinkClicked += (sender, e) => EditEmailAddress();
        ShowState();
    }

    /// <summary>Has the validator check a licence key for this installation and makes the answer the licence state.</summary>
    public void Register(string licensee, string key)
    {
        // Only the registration key is carried over from the current registration; the rest comes
        // from the entry and from the machine and user running the program.
        var current = LicenseChecker.Registration;
        var registration = new Registration
        {
            RegistrationKey = current.RegistrationKey,
            VersionString = EntityHelper.Version.ToString(),
            MachineName = Environment.MachineName,
            WindowsAccount = Environment.UserName,
            EmailAddress = emailAddress,
            EncryptedLicense = key
        };
        // Product version, product type and licence type are fixed here, whatever key was entered.
        registration.Set(ZensaLor.Model.Entity.ProductVersion.Version1, ProductType.Standard, LicenseType.Hardware, licensee);
        LicenseChecker.Initialize(registration, validator);
        ShowState();
    }

    private void ShowState()
    {
        var registration = LicenseChecker.Registration;
        // An invalid registration with no error text shows the default line about a missing key.
        stateLabel.Text = registration.IsValid
            ? string.Format("Licensed to {0}.", registration.Licensee)
            : string.Format("Not licensed. {0}", registration.Error ?? "No licence key was given.");
    }

    private void EditEmailAddress()
    {
        using (var form = new EmailAddressValidatorForm { EmailAddress = emailAddress ?? string.Empty })
        {
            // The address is kept only when the dialog is confirmed and reports it valid;
            // otherwise the old one stays.
            if (form.ShowDialog(this) == DialogResult.OK && form.IsValidEmailAddress)
            {
                emailAddress = form.EmailAddress;
            }
        }
    }
}
