/*
 * Gives lazily created access to three positioned components: a CNE code at Position 1 and two DT
 * children at Positions 2 and 3. Each is built on first read with this node as Parent and then
 * cached in its field.
 */
using NLog;

namespace ZensaLor.Core.Hl7 {
  public class OSP : HL7Node {
    private CNE _occurrenceSpanCode_01;
    
    private DT _occurrenceSpanStartDate_02;
    
    private DT _occurrenceSpanStopDate_03;
    
    public CNE OccurrenceSpanCode_01 {
      get {
        if ((_occurrenceSpanCode_01 == null)) {
          CNE t = new CNE();
          t.Parent = this;
          t.Position = 1;
          _occurrenceSpanCode_01 = t;
        }
        return this._occurrenceSpanCode_01;
      }
    }
    
    public DT OccurrenceSpanStartDate_02 {
      get {
        if ((_occurrenceSpanStartDate_02 == null)) {
          DT t = new DT();
          t.Parent = this;
          t.Position = 2;
          _occurrenceSpanStartDate_02 = t;
        }
        return this._occurrenceSpanStartDate_02;
      }
    }
    
    /// <summary>
    /// This follows the same pattern as the start date but at Position 3. The two DT children are
    /// separate instances even though they share a type.
    /// </summary>
    public DT OccurrenceSpanStopDate_03 {
      get {
        if ((_occurrenceSpanStopDate_03 == null)) {
          DT t = new DT();
          t.Parent = this;
          t.Position = 3;
          _occurrenceSpanStopDate_03 = t;
        }
        return this._occurrenceSpanStopDate_03;
      }
    }
  }
}
