/*
 * Maps fifteen positions of the segment named "IIM" onto typed field objects, one lazily created
 * property per position. A getter builds its object on first read, with a Position equal to the
 * property's suffix and the inherited Segment. It caches the object in the backing field and
 * returns the cached object on every later read. Positions 1 to 14 use single field objects set by
 * initializer, while position 15 uses a FieldNodeList<CNE> built through its constructor from
 * Segment and 15.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Shares its lot, expiration, received and on-hand members with ILT but at other positions:
    /// InventoryLotNumber is 3 here and 2 in ILT, so a property cannot be copied between the two
    /// classes without changing its Position.
    /// </summary>
    public class IIM : BaseSegment
    {
        /// <summary>
        /// Backing fields are null until first read and are assigned once, so two reads of
        /// PrimaryKeyValue_IIM_01 return the same CWE object with Position 1.
        /// </summary>
        private CWE _primaryKeyValueIIM01;
        private CWE _serviceItemCode02;
        private ST _inventoryLotNumber03;
        private DTM _inventoryExpirationDate04;
        private CWE _inventoryManufacturerName05;
        private CWE _inventoryLocation06;
        private DTM _inventoryReceivedDate07;
        private NM _inventoryReceivedQuantity08;
        private CWE _inventoryReceivedQuantityUnit09;
        /// <summary>
        /// Position 10 is the only MO-typed field here. The quantity and its unit sit at separate
        /// positions, NM at 8 and CWE at 9, and the same pattern repeats at 12 and 13.
        /// </summary>
        private MO _inventoryReceivedItemCost10;
        private DTM _inventoryOnHandDate11;
        private NM _inventoryOnHandQuantity12;
        private CWE _inventoryOnHandQuantityUnit13;
        private CNE _procedureCode14;
        /// <summary>
        /// Unlike the other backing fields, this holds a list object. ProcedureCodeModifier_15
        /// passes Segment and 15 to the FieldNodeList constructor, so a change to this position
        /// number must be made in that argument, not in an initializer.
        /// </summary>
        private FieldNodeList<CNE> _procedureCodeModifier15;

        /// <summary>
        /// Passes "IIM" to BaseSegment, the same letters as the class name.
        /// </summary>
        public IIM() : base("IIM") { }

        /// <summary>Primary Key Value - IIM</summary>
        public CWE PrimaryKeyValue_IIM_01 { get { return _primaryKeyValueIIM01 ?? (_primaryKeyValueIIM01 = new CWE {Position = 1, Segment = Segment}); } }


        /// <summary>Service Item Code</summary>
        public CWE ServiceItemCode_02 { get { return _serviceItemCode02 ?? (_serviceItemCode02 = new CWE {Position = 2, Segment = Segment}); } }


        /// <summary>Inventory Lot Number</summary>
        public ST InventoryLotNumber_03 { get { return _inventoryLotNumber03 ?? (_inventoryLotNumber03 = new ST {Position = 3, Segment = Segment}); } }


        /// <summary>Inventory Expiration Date</summary>
        public DTM InventoryExpirationDate_04 { get { return _inventoryExpirationDate04 ?? (_inventoryExpirationDate04 = new DTM {Position = 4, Segment = Segment}); } }


        /// <summary>Inventory Manufacturer Name</summary>
        public CWE InventoryManufacturerName_05 { get { return _inventoryManufacturerName05 ?? (_inventoryManufacturerName05 = new CWE {Position = 5, Segment = Segment}); } }


        /// <summary>Inventory Location</summary>
        public CWE InventoryLocation_06 { get { return _inventoryLocation06 ?? (_inventoryLocation06 = new CWE {Position = 6, Segment = Segment}); } }


        /// <summary>Inventory Received Date</summary>
        public DTM InventoryReceivedDate_07 { get { return _inventoryReceivedDate07 ?? (_inventoryReceivedDate07 = new DTM {Position = 7, Segment = Segment}); } }


        /// <summary>Inventory Received Quantity</summary>
        public NM InventoryReceivedQuantity_08 { get { return _inventoryReceivedQuantity08 ?? (_inventoryReceivedQuantity08 = new NM {Position = 8, Segment = Segment}); } }


        /// <summary>Inventory Received Quantity Unit</summary>
        public CWE InventoryReceivedQuantityUnit_09 { get { return _inventoryReceivedQuantityUnit09 ?? (_inventoryReceivedQuantityUnit09 = new CWE {Position = 9, Segment = Segment}); } }


        /// <summary>Inventory Received Item Cost</summary>
        public MO InventoryReceivedItemCost_10 { get { return _inventoryReceivedItemCost10 ?? (_inventoryReceivedItemCost10 = new MO {Position = 10, Segment = Segment}); } }


        /// <summary>Inventory On Hand Date</summary>
        public DTM InventoryOnHandDate_11 { get { return _inventoryOnHandDate11 ?? (_inventoryOnHandDate11 = new DTM {Position = 11, Segment = Segment}); } }


        /// <summary>Inventory On Hand Quantity</summary>
        public NM InventoryOnHandQuantity_12 { get { return _inventoryOnHandQuantity12 ?? (_inventoryOnHandQuantity12 = new NM {Position = 12, Segment = Segment}); } }


        /// <summary>Inventory On Hand Quantity Unit</summary>
        public CWE InventoryOnHandQuantityUnit_13 { get { return _inventoryOnHandQuantityUnit13 ?? (_inventoryOnHandQuantityUnit13 = new CWE {Position = 13, Segment = Segment}); } }


        /// <summary>Procedure Code</summary>
        public CNE ProcedureCode_14 { get { return _procedureCode14 ?? (_procedureCode14 = new CNE {Position = 14, Segment = Segment}); } }

        /// <summary>Procedure Code Modifier</summary>
        public FieldNodeList<CNE> ProcedureCodeModifier_15 { get { return _procedureCodeModifier15 ?? (_procedureCodeModifier15 = new FieldNodeList<CNE>(Segment, 15)); } }

    }
}
