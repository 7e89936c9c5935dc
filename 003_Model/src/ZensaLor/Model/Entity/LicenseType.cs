/*
 * Lists license kinds; NotSet is zero, the default for unassigned values.
 */
namespace ZensaLor.Model.Entity {
  public enum LicenseType {
    NotSet = 0,
    
    Hardware = 1,
    
    User = 2,
    
    WindowsDomain = 3,
  }
}
