/*
 * Lazily creates four components, two ST, an IS and a DT, at Positions 1 to 4. Each is attached to
 * this node through Parent and Position on first read and cached in its backing field afterwards.
 */
using NLog;

namespace ZensaLor.Core.Hl7 {
  public class PLN : HL7Node {
    private ST _idNumber_01;
    
    private IS _typeOfIDNumber_02;
    
    private ST _stateOtherQualifyingInformation_03;
    
    private DT _expirationDate_04;
    
    public ST IDNumber_01 {
      get {
        if ((_idNumber_01 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 1;
          _idNumber_01 = t;
        }
        return this._idNumber_01;
      }
    }
    
    public IS TypeOfIDNumber_02 {
      get {
        if ((_typeOfIDNumber_02 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 2;
          _typeOfIDNumber_02 = t;
        }
        return this._typeOfIDNumber_02;
      }
    }
    
    public ST StateOtherQualifyingInformation_03 {
      get {
        if ((_stateOtherQualifyingInformation_03 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 3;
          _stateOtherQualifyingInformation_03 = t;
        }
        return this._stateOtherQualifyingInformation_03;
      }
    }
    
    /// <summary>
    /// Position 4 is the last slot here. Reading it on a new PLN creates the DT, and later reads
    /// return that same DT.
    /// </summary>
    public DT ExpirationDate_04 {
      get {
        if ((_expirationDate_04 == null)) {
          DT t = new DT();
          t.Parent = this;
          t.Position = 4;
          _expirationDate_04 = t;
        }
        return this._expirationDate_04;
      }
    }
  }
}
