/*
 * Holds five lazily created components: two CWE, two DT and an EI, at Positions 1 to 5. Each
 * getter constructs its child only when the backing field is null, links it back with Parent =
 * this and the slot number, and caches it so repeated reads return the same object.
 */
using NLog;

namespace ZensaLor.Core.Hl7 {
  public class PIP : HL7Node {
    private CWE _privilege_01;
    
    private CWE _privilegeClass_02;
    
    private DT _expirationDate_03;
    
    private DT _activationDate_04;
    
    private EI _facility_05;
    
    public CWE Privilege_01 {
      get {
        if ((_privilege_01 == null)) {
          CWE t = new CWE();
          t.Parent = this;
          t.Position = 1;
          _privilege_01 = t;
        }
        return this._privilege_01;
      }
    }
    
    public CWE PrivilegeClass_02 {
      get {
        if ((_privilegeClass_02 == null)) {
          CWE t = new CWE();
          t.Parent = this;
          t.Position = 2;
          _privilegeClass_02 = t;
        }
        return this._privilegeClass_02;
      }
    }
    
    public DT ExpirationDate_03 {
      get {
        // Expiration sits at Position 3, before activation at Position 4. The property order
        // follows the Position numbers, not the order of the dates.
        if ((_expirationDate_03 == null)) {
          DT t = new DT();
          t.Parent = this;
          t.Position = 3;
          _expirationDate_03 = t;
        }
        return this._expirationDate_03;
      }
    }
    
    public DT ActivationDate_04 {
      get {
        if ((_activationDate_04 == null)) {
          DT t = new DT();
          t.Parent = this;
          t.Position = 4;
          _activationDate_04 = t;
        }
        return this._activationDate_04;
      }
    }
    
    public EI Facility_05 {
      get {
        if ((_facility_05 == null)) {
          EI t = new EI();
          t.Parent = this;
          t.Position = 5;
          _facility_05 = t;
        }
        return this._facility_05;
      }
    }
  }
}
