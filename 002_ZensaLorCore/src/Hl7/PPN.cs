/*
 * Exposes twenty-four positioned components, Positions 1 through 24, each created lazily on first
 * read. Every getter checks its backing field for null, constructs the typed child, sets Parent to
 * this node and Position to the slot number, stores it, and returns it; later reads return the
 * cached child. Several types repeat across slots, such as ST at 1, 3, 4, 5, 6, 11 and 22 and DTM
 * at 15, 20 and 21, so the Position value and the field identify a component, not the type. There
 * is no setter, and the fields are written only in the getters.
 */
using NLog;

namespace ZensaLor.Core.Hl7 {
  public class PPN : HL7Node {
    /// <summary>
    /// Fields start null. Reading a property, not its field, is what guarantees a non-null child.
    /// </summary>
    private ST _idNumber_01;
    
    private FN _familyName_02;
    
    private ST _givenName_03;
    
    private ST _secondAndFurtherGivenNamesOrInitialsThereof_04;
    
    private ST _suffix_05;
    
    private ST _prefix_06;
    
    private IS _degree_07;
    
    private IS _sourceTable_08;
    
    private HD _assigningAuthority_09;
    
    private ID _nameTypeCode_10;
    
    private ST _identifierCheckDigit_11;
    
    private ID _checkDigitScheme_12;
    
    private ID _identifierTypeCode_13;
    
    private HD _assigningFacility_14;
    
    private DTM _dateTimeActionPerformed_15;
    
    private ID _nameRepresentationCode_16;
    
    private CWE _nameContext_17;
    
    private DR _nameValidityRange_18;
    
    private ID _nameAssemblyOrder_19;
    
    private DTM _effectiveDate_20;
    
    private DTM _expirationDate_21;
    
    private ST _professionalSuffix_22;
    
    private CWE _assigningJurisdiction_23;
    
    private CWE _assigningAgencyOrDepartment_24;
    
    /// <summary>
    /// Reading IDNumber_01 on a fresh PPN builds an ST with Parent set to this node and Position 1.
    /// A second read skips construction and returns that ST.
    /// </summary>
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
    
    /// <summary>
    /// This is the only FN slot, and it is built the same way at Position 2.
    /// </summary>
    public FN FamilyName_02 {
      get {
        if ((_familyName_02 == null)) {
          FN t = new FN();
          t.Parent = this;
          t.Position = 2;
          _familyName_02 = t;
        }
        return this._familyName_02;
      }
    }
    
    public ST GivenName_03 {
      get {
        if ((_givenName_03 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 3;
          _givenName_03 = t;
        }
        return this._givenName_03;
      }
    }
    
    public ST SecondAndFurtherGivenNamesOrInitialsThereof_04 {
      get {
        if ((_secondAndFurtherGivenNamesOrInitialsThereof_04 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 4;
          _secondAndFurtherGivenNamesOrInitialsThereof_04 = t;
        }
        return this._secondAndFurtherGivenNamesOrInitialsThereof_04;
      }
    }
    
    public ST Suffix_05 {
      get {
        if ((_suffix_05 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 5;
          _suffix_05 = t;
        }
        return this._suffix_05;
      }
    }
    
    public ST Prefix_06 {
      get {
        if ((_prefix_06 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 6;
          _prefix_06 = t;
        }
        return this._prefix_06;
      }
    }
    
    public IS Degree_07 {
      get {
        if ((_degree_07 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 7;
          _degree_07 = t;
        }
        return this._degree_07;
      }
    }
    
    public IS SourceTable_08 {
      get {
        if ((_sourceTable_08 == null)) {
          IS t = new IS();
          t.Parent = this;
          t.Position = 8;
          _sourceTable_08 = t;
        }
        return this._sourceTable_08;
      }
    }
    
    /// <summary>
    /// AssigningAuthority_09 and AssigningFacility_14 are both HD, but they are separate instances
    /// told apart by Positions 9 and 14.
    /// </summary>
    public HD AssigningAuthority_09 {
      get {
        if ((_assigningAuthority_09 == null)) {
          HD t = new HD();
          t.Parent = this;
          t.Position = 9;
          _assigningAuthority_09 = t;
        }
        return this._assigningAuthority_09;
      }
    }
    
    /// <summary>
    /// ID slots appear at 10, 12, 13, 16 and 19. Each has its own field, so reading one never
    /// creates another.
    /// </summary>
    public ID NameTypeCode_10 {
      get {
        if ((_nameTypeCode_10 == null)) {
          ID t = new ID();
          t.Parent = this;
          t.Position = 10;
          _nameTypeCode_10 = t;
        }
        return this._nameTypeCode_10;
      }
    }
    
    public ST IdentifierCheckDigit_11 {
      get {
        if ((_identifierCheckDigit_11 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 11;
          _identifierCheckDigit_11 = t;
        }
        return this._identifierCheckDigit_11;
      }
    }
    
    public ID CheckDigitScheme_12 {
      get {
        if ((_checkDigitScheme_12 == null)) {
          ID t = new ID();
          t.Parent = this;
          t.Position = 12;
          _checkDigitScheme_12 = t;
        }
        return this._checkDigitScheme_12;
      }
    }
    
    public ID IdentifierTypeCode_13 {
      get {
        if ((_identifierTypeCode_13 == null)) {
          ID t = new ID();
          t.Parent = this;
          t.Position = 13;
          _identifierTypeCode_13 = t;
        }
        return this._identifierTypeCode_13;
      }
    }
    
    public HD AssigningFacility_14 {
      get {
        if ((_assigningFacility_14 == null)) {
          HD t = new HD();
          t.Parent = this;
          t.Position = 14;
          _assigningFacility_14 = t;
        }
        return this._assigningFacility_14;
      }
    }
    
    public DTM DateTimeActionPerformed_15 {
      get {
        if ((_dateTimeActionPerformed_15 == null)) {
          DTM t = new DTM();
          // Parent is set before the child is stored in the field, so the cached object is already
          // linked to this node by the time any caller sees it.
          t.Parent = this;
          t.Position = 15;
          _dateTimeActionPerformed_15 = t;
        }
        return this._dateTimeActionPerformed_15;
      }
    }
    
    public ID NameRepresentationCode_16 {
      get {
        if ((_nameRepresentationCode_16 == null)) {
          ID t = new ID();
          t.Parent = this;
          t.Position = 16;
          _nameRepresentationCode_16 = t;
        }
        return this._nameRepresentationCode_16;
      }
    }
    
    public CWE NameContext_17 {
      get {
        if ((_nameContext_17 == null)) {
          CWE t = new CWE();
          t.Parent = this;
          t.Position = 17;
          _nameContext_17 = t;
        }
        return this._nameContext_17;
      }
    }
    
    /// <summary>
    /// This is the only DR slot, Position 18, created lazily like the rest.
    /// </summary>
    public DR NameValidityRange_18 {
      get {
        if ((_nameValidityRange_18 == null)) {
          DR t = new DR();
          t.Parent = this;
          t.Position = 18;
          _nameValidityRange_18 = t;
        }
        return this._nameValidityRange_18;
      }
    }
    
    public ID NameAssemblyOrder_19 {
      get {
        if ((_nameAssemblyOrder_19 == null)) {
          ID t = new ID();
          t.Parent = this;
          t.Position = 19;
          _nameAssemblyOrder_19 = t;
        }
        return this._nameAssemblyOrder_19;
      }
    }
    
    /// <summary>
    /// EffectiveDate_20 and ExpirationDate_21 are both DTM, as is DateTimeActionPerformed_15. Each
    /// read returns the child cached in its own field.
    /// </summary>
    public DTM EffectiveDate_20 {
      get {
        if ((_effectiveDate_20 == null)) {
          DTM t = new DTM();
          t.Parent = this;
          t.Position = 20;
          _effectiveDate_20 = t;
        }
        return this._effectiveDate_20;
      }
    }
    
    public DTM ExpirationDate_21 {
      get {
        if ((_expirationDate_21 == null)) {
          DTM t = new DTM();
          t.Parent = this;
          t.Position = 21;
          _expirationDate_21 = t;
        }
        return this._expirationDate_21;
      }
    }
    
    public ST ProfessionalSuffix_22 {
      get {
        if ((_professionalSuffix_22 == null)) {
          ST t = new ST();
          t.Parent = this;
          t.Position = 22;
          _professionalSuffix_22 = t;
        }
        return this._professionalSuffix_22;
      }
    }
    
    /// <summary>
    /// CWE is used at Positions 17, 23 and 24. Changing a slot's number means updating both the
    /// literal here and the suffix so they keep agreeing.
    /// </summary>
    public CWE AssigningJurisdiction_23 {
      get {
        if ((_assigningJurisdiction_23 == null)) {
          CWE t = new CWE();
          t.Parent = this;
          t.Position = 23;
          _assigningJurisdiction_23 = t;
        }
        return this._assigningJurisdiction_23;
      }
    }
    
    /// <summary>
    /// Position 24 is the highest slot. Adding a component after it means adding a new field plus a
    /// getter that sets Position 25.
    /// </summary>
    public CWE AssigningAgencyOrDepartment_24 {
      get {
        if ((_assigningAgencyOrDepartment_24 == null)) {
          CWE t = new CWE();
          t.Parent = this;
          t.Position = 24;
          _assigningAgencyOrDepartment_24 = t;
        }
        return this._assigningAgencyOrDepartment_24;
      }
    }
  }
}
