/*
 * None comes first, so it is zero and the default; GZip is one.
 */
namespace ZensaLor.Model.Security {
  public enum ContentCompressionType {
    None,
    GZip
  }
}
