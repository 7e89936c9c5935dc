/*
 * Lists product versions one to three, with zero meaning NotSet.
 */
namespace ZensaLor.Model.Entity {
  public enum ProductVersion {
    NotSet = 0,

    Version1 = 1,

    Version2 = 2,

    Version3 = 3
  }
}
