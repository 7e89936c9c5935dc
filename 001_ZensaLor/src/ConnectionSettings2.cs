/*
 * Holds the connection settings as an object that reports its own changes: a directory, a port, a
 * delete-on-close flag, an SSL flag and a certificate subject. Each setter stores a value only
 * when it differs from the current one. It then raises PropertyChanged with a name from
 * StringResolver rather than the caller's member name. Current is a shared Setting whose factory
 * builds a default instance.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using ZensaLor.Common;
using ZensaLor.Core;

internal sealed class ConnectionSettings2 : INotifyPropertyChanged
{
  private string m_directory;
  private bool m_deleteOnClose;
  private int m_port;
  private bool m_useSsl;
  private string m_sslCertificateSubject;

  #region Settings

  /// <summary>
  /// Defaults go through the setters, but no handler can be attached during construction, so no
  /// event fires; Directory, UseSsl and SslCertificateSubject keep null or false.
  /// </summary>
  public ConnectionSettings2()
  {
    // default
    DeleteOnClose = true;

    // default
    Port = 12000;
  }


  /// <summary>
  /// The lambda gives Setting a way to build a fresh default instance.
  /// </summary>
  internal static readonly Setting<ConnectionSettings2> Current = new Setting<ConnectionSettings2>(StringResolver.LookupString(15428), () => new ConnectionSettings2());


  [DataMember]
  public string Directory
  {
    get { return m_directory; }
    set
    {
      if (m_directory != value)
      {
        m_directory = value;
        RaisePropertyChanged(StringResolver.LookupString(15506));
      }
    }
  }

  [DataMember]
  public int Port
  {
    get { return m_port; }
    set
    {
      if (m_port != value)
      {
       m_port = value;
        RaisePropertyChanged(StringResolver.LookupString(56798));
      }
    }
  }

  [DataMember]
  public bool DeleteOnClose
  {
    get { return m_deleteOnClose; }
    set
    {
      if (m_deleteOnClose != value)
      {
        m_deleteOnClose = value;
        RaisePropertyChanged(StringResolver.LookupString(15512));
      }
    }
  }

  [DataMember]
  public bool UseSsl
  {
    get { return m_useSsl; }
    set
    {
      if (m_useSsl != value)
      {
        m_useSsl = value;
        RaisePropertyChanged(StringResolver.LookupString(894));
      }
    }
  }

  [DataMember]
  public string SslCertificateSubject
  {
    get { return m_sslCertificateSubject; }
    set
    {
      if (m_sslCertificateSubject != value)
      {
        m_sslCertificateSubject = value;
        RaisePropertyChanged(StringResolver.LookupString(15466));
      }
    }
  }
  #endregion

  public event PropertyChangedEventHandler PropertyChanged;

  /// <summary>
  /// Every setter here passes an explicit name, so the CallerMemberName default is not used by
  /// them.
  /// </summary>
  protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
  {
    // Copying the delegate first means a handler removed after the null check cannot leave a null
    // to invoke.
    PropertyChangedEventHandler handler = PropertyChanged;

    if (handler != null)
    {
      handler(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
