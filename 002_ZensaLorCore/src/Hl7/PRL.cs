/*
 * Lazily creates three components: a CWE at Position 1, an ST at Position 2 and a TX at Position
 * 3. Each is linked to this node through Parent and cached in its field after the first read.
 */
using NLog;

namespace ZensaLor.Core.Hl7 {
  public class PRL : HL7Node {
    private CWE _parentObservationIdentifier_01;
    
    private ST _parentObservationSub_Identifier_02;
    
    private TX _parentObservationValueDescriptor_03;
    
    public CWE ParentObservationIdentifier_01 {
      get {
        if ((_parentObservationIdentifier_01 == null)) {
          CWE t = new CWE();
          t.Parent = this;
          t.Position = 1;
          _parentObservationIdentifier_01 = t;
        }
        return this._parentObservationIdentifier_01;
      }
    }
    
    public ST ParentObservationSub_Identifier_02 {
      get {
        if ((_parentObservationSub_Identifier_02 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 2;
          _parentObservationSub_Identifier_02 = t;
        }
        return this._parentObservationSub_Identifier_02;
      }
    }
    
    /// <summary>
    /// This is the last slot, Position 3. Like the others, this getter never returns null.
    /// </summary>
    public TX ParentObservationValueDescriptor_03 {
      get {
        if ((_parentObservationValueDescriptor_03 == null)) {
          TX t = new TX();
          t.Parent = this;
          t.Position = 3;
          _parentObservationValueDescriptor_03 = t;
        }
        return this._parentObservationValueDescriptor_03;
      }
    }
  }
}
