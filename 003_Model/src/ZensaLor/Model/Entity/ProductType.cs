/*
 * Lists product tiers; NotSet is zero, so unassigned fields read NotSet.
 */
namespace ZensaLor.Model.Entity {
  public enum ProductType {
    NotSet = 0,

    Trial = 1,

    Educational = 2,

    Standard = 3,

    Professional = 4
  }
}
