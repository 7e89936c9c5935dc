/*
 * Builds the eleven components of an HL7Node-derived node lazily, one typed child per slot, each
 * created the first time its property is read. Every getter follows the same steps: if the backing
 * field is null it constructs the child, sets Parent to this node and Position to the slot number,
 * stores it, then returns the cached instance. The backing fields are the only state, and only
 * those getters assign them, so each slot yields a single child object for the life of the node.
 * There are no setters, so callers change a component by working on the returned child.
 */
using NLog;

namespace ZensaLor.Core.Hl7 {
  public class OSD : HL7Node {
    /// <summary>
    /// Each backing field stays null until its property is first read, so code in this class that
    /// reads a field directly instead of through its property can see null.
    /// </summary>
    private ID _sequenceResultsFlag_01;
    
    private ST _placerOrderNumberEntityIdentifier_02;
    
    private IS _placerOrderNumberNamespaceID_03;
    
    private ST _fillerOrderNumberEntityIdentifier_04;
    
    private IS _fillerOrderNumberNamespaceID_05;
    
    private ST _sequenceConditionValue_06;
    
    private NM _maximumNumberOfRepeats_07;
    
    private ST _placerOrderNumberUniversalID_08;
    
    private ID _placerOrderNumberUniversalIDType_09;
    
    private ST _fillerOrderNumberUniversalID_10;
    
    private ID _fillerOrderNumberUniversalIDType_11;
    
    public ID SequenceResultsFlag_01 {
      get {
        // The first read builds the child and later reads reuse it: reading this property twice
        // returns the same ID, created once with Position 1.
        if ((_sequenceResultsFlag_01 == null)) {
          ID t = new ID();
          t.Parent = this;
          // Position carries the slot number that the _01 to _11 suffixes mirror. A new or
          // reordered component needs both kept in step, because nothing here checks one against
          // the other.
          t.Position = 1;
          _sequenceResultsFlag_01 = t;
        }
        return this._sequenceResultsFlag_01;
      }
    }
    
    public ST PlacerOrderNumberEntityIdentifier_02 {
      get {
        if ((_placerOrderNumberEntityIdentifier_02 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 2;
          _placerOrderNumberEntityIdentifier_02 = t;
        }
        return this._placerOrderNumberEntityIdentifier_02;
      }
    }
    
    public IS PlacerOrderNumberNamespaceID_03 {
      get {
        if ((_placerOrderNumberNamespaceID_03 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 3;
          _placerOrderNumberNamespaceID_03 = t;
        }
        return this._placerOrderNumberNamespaceID_03;
      }
    }
    
    public ST FillerOrderNumberEntityIdentifier_04 {
      get {
        if ((_fillerOrderNumberEntityIdentifier_04 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 4;
          _fillerOrderNumberEntityIdentifier_04 = t;
        }
        return this._fillerOrderNumberEntityIdentifier_04;
      }
    }
    
    public IS FillerOrderNumberNamespaceID_05 {
      get {
        if ((_fillerOrderNumberNamespaceID_05 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 5;
          _fillerOrderNumberNamespaceID_05 = t;
        }
        return this._fillerOrderNumberNamespaceID_05;
      }
    }
    
    public ST SequenceConditionValue_06 {
      get {
        if ((_sequenceConditionValue_06 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 6;
          _sequenceConditionValue_06 = t;
        }
        return this._sequenceConditionValue_06;
      }
    }
    
    /// <summary>
    /// Reading MaximumNumberOfRepeats_07 on a fresh node makes an NM with Parent set to this node
    /// and Position 7. Later reads skip the body of the null check and return that same NM.
    /// </summary>
    public NM MaximumNumberOfRepeats_07 {
      get {
        if ((_maximumNumberOfRepeats_07 == null)) {
          NM t = new NM();
          t.Parent = this;
          t.Position = 7;
          _maximumNumberOfRepeats_07 = t;
        }
        return this._maximumNumberOfRepeats_07;
      }
    }
    
    public ST PlacerOrderNumberUniversalID_08 {
      get {
        if ((_placerOrderNumberUniversalID_08 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 8;
          _placerOrderNumberUniversalID_08 = t;
        }
        return this._placerOrderNumberUniversalID_08;
      }
    }
    
    public ID PlacerOrderNumberUniversalIDType_09 {
      get {
        if ((_placerOrderNumberUniversalIDType_09 == null)) {
          ID t = new ID();
          t.Parent = this;
          t.Position = 9;
          _placerOrderNumberUniversalIDType_09 = t;
        }
        return this._placerOrderNumberUniversalIDType_09;
      }
    }
    
    public ST FillerOrderNumberUniversalID_10 {
      get {
        if ((_fillerOrderNumberUniversalID_10 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 10;
          _fillerOrderNumberUniversalID_10 = t;
        }
        return this._fillerOrderNumberUniversalID_10;
      }
    }
    
    /// <summary>
    /// This is the last slot, Position 11. The getter always returns a non-null child, so reading
    /// it cannot show whether the component was ever given content.
    /// </summary>
    public ID FillerOrderNumberUniversalIDType_11 {
      get {
        if ((_fillerOrderNumberUniversalIDType_11 == null)) {
          ID t = new ID();
          t.Parent = this;
          t.Position = 11;
          _fillerOrderNumberUniversalIDType_11 = t;
        }
        return this._fillerOrderNumberUniversalIDType_11;
      }
    }
  }
}
