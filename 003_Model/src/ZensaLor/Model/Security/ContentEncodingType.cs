/*
 * Text comes first, so it is zero and the default; Binary is one.
 */
namespace ZensaLor.Model.Security {
  public enum ContentEncodingType {
    Text,
    Binary
  }
}
