/*
 * Gives lazily created access to two ID components at Positions 1 and 2, each built once with this
 * node as Parent and then cached.
 */
using NLog;

namespace ZensaLor.Core.Hl7 {
  public class PT : HL7Node {
    private ID _processingID_01;
    
    private ID _processingMode_02;
    
    public ID ProcessingID_01 {
      get {
        if ((_processingID_01 == null)) {
          ID t = new ID();
          t.Parent = this;
          t.Position = 1;
          _processingID_01 = t;
        }
        return this._processingID_01;
      }
    }
    
    /// <summary>
    /// This has the same type as ProcessingID_01 but is a separate instance at Position 2.
    /// </summary>
    public ID ProcessingMode_02 {
      get {
        if ((_processingMode_02 == null)) {
          ID t = new ID();
          t.Parent = this;
          t.Position = 2;
          _processingMode_02 = t;
        }
        return this._processingMode_02;
      }
    }
  }
}
