/*
 * Holds the single shared masking configuration for the process. The settings are read from the
 * settings store when Instance is created and edited in place through MaskFieldsSettings. Save
 * then writes them back and reconfigures the masker that MaskMessage uses. Listeners receive
 * "MessageMaskChanged" when Enabled flips, or when Save runs while Enabled is true.
 */
using System.ComponentModel;
using ZensaLor.Common;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Views.MessageCollectionView
{
  public class GlobalMessageMasker : INotifyPropertyChanged
  {
    private readonly HL7MessageMasker messageMasker = new HL7MessageMasker();
    private readonly MaskFieldsSettings maskFieldsSettings = AppHost.Settings.ReadSectionOrDefault<MaskFieldsSettings>(SettingsRegistry.MaskFields, false);
    private bool enabled;

    /// <summary>
    /// The field initializers have already read the settings, so this writes them back and
    /// configures the masker. Enabled is still false at this point, so no event fires.
    /// </summary>
    protected GlobalMessageMasker()
    {
      Save();
    }

    public void Save()
    {
      AppHost.Settings.WriteSection<MaskFieldsSettings>(SettingsRegistry.MaskFields, maskFieldsSettings, false);
      messageMasker.Configure(maskFieldsSettings.FieldsToMask, maskFieldsSettings.FieldsToNotMask, maskFieldsSettings.FreeTextFieldsToMask, maskFieldsSettings.MaskCharacter);
      
      if (Enabled)
        OnPropertyChanged("MessageMaskChanged");
    }

    public MaskFieldsSettings MaskFieldsSettings
    {
      get
      {
        return maskFieldsSettings;
      }
    }

    public bool Enabled
    {
      get { return enabled; }
      set
      {
        // Assigning the value it already holds raises no event.
        if (enabled != value)
        {
          enabled = value;
          OnPropertyChanged("MessageMaskChanged");
        }
      }
    }

    public HL7Message MaskMessage(HL7Message message)
    {
      return messageMasker.MaskMessage(message);
    }

    /// <summary>
    /// The constructor is protected, so this is the instance that the dialog and the masking
    /// callers share.
    /// </summary>
    public static readonly GlobalMessageMasker Instance = new GlobalMessageMasker();

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
