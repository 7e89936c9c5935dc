/*
 * Models a located-place node with eleven lazily created components and three constructors. The
 * two constructors that take a field number and an HL7Segment both forward to the same base
 * constructor with the field first, so argument order at the call site does not matter. Each
 * getter builds its child the first time it is read, sets Parent to this PL and Position to the
 * slot number, and caches it. Only these getters write the fields.
 */
using NLog;

namespace ZensaLor.Core.Hl7 {
  public class PL : HL7Node {
    /// <summary>
    /// This matches the construct-then-assign pattern that the getters in this document use for
    /// child nodes. It leaves base state to HL7Node's parameterless constructor, which the language
    /// calls implicitly.
    /// </summary>
    public PL() {
    }

    public PL(int field, HL7Segment segment) : base(field, segment) {
    }

    /// <summary>
    /// This is the constructor above with its parameters swapped: PL(seg, 3) and PL(3, seg) both
    /// end up calling base(3, seg).
    /// </summary>
    public PL(HL7Segment segment, int field) : base(field, segment) {
    }

    private IS _pointOfCare_01;
    
    private IS _room_02;
    
    private IS _bed_03;
    
    /// <summary>
    /// Facility_04 and AssigningAuthorityForLocation_11 both use HD, but they are distinct
    /// instances at Positions 4 and 11.
    /// </summary>
    private HD _facility_04;
    
    private IS _locationStatus_05;
    
    private IS _personLocationType_06;
    
    private IS _building_07;
    
    private IS _floor_08;
    
    private ST _locationDescription_09;
    
    private EI _comprehensiveLocationIdentifier_10;
    
    private HD _assigningAuthorityForLocation_11;
    
    /// <summary>
    /// Reading PointOfCare_01 on a new PL creates an IS with Parent set to this PL and Position 1.
    /// The next read returns that same IS.
    /// </summary>
    public IS PointOfCare_01 {
      get {
        if ((_pointOfCare_01 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 1;
          _pointOfCare_01 = t;
        }
        return this._pointOfCare_01;
      }
    }
    
    public IS Room_02 {
      get {
        if ((_room_02 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 2;
          _room_02 = t;
        }
        return this._room_02;
      }
    }
    
    public IS Bed_03 {
      get {
        if ((_bed_03 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 3;
          _bed_03 = t;
        }
        return this._bed_03;
      }
    }
    
    public HD Facility_04 {
      get {
        if ((_facility_04 == null)) {
          HD t = new HD();
          t.Parent = this;
          t.Position = 4;
          _facility_04 = t;
        }
        return this._facility_04;
      }
    }
    
    public IS LocationStatus_05 {
      get {
        if ((_locationStatus_05 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 5;
          _locationStatus_05 = t;
        }
        return this._locationStatus_05;
      }
    }
    
    public IS PersonLocationType_06 {
      get {
        if ((_personLocationType_06 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 6;
          _personLocationType_06 = t;
        }
        return this._personLocationType_06;
      }
    }
    
    public IS Building_07 {
      get {
        if ((_building_07 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 7;
          _building_07 = t;
        }
        return this._building_07;
      }
    }
    
    public IS Floor_08 {
      get {
        if ((_floor_08 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 8;
          _floor_08 = t;
        }
        return this._floor_08;
      }
    }
    
    public ST LocationDescription_09 {
      get {
        if ((_locationDescription_09 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 9;
          _locationDescription_09 = t;
        }
        return this._locationDescription_09;
      }
    }
    
    public EI ComprehensiveLocationIdentifier_10 {
      get {
        if ((_comprehensiveLocationIdentifier_10 == null)) {
          EI t = new EI();
          t.Parent = this;
          t.Position = 10;
          _comprehensiveLocationIdentifier_10 = t;
        }
        return this._comprehensiveLocationIdentifier_10;
      }
    }
    
    public HD AssigningAuthorityForLocation_11 {
      get {
        if ((_assigningAuthorityForLocation_11 == null)) {
          HD t = new HD();
          t.Parent = this;
          t.Position = 11;
          _assigningAuthorityForLocation_11 = t;
        }
        return this._assigningAuthorityForLocation_11;
      }
    }
  }
}
