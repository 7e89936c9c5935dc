/*
 * Maps ten positions of the "ILT" segment onto typed field objects through lazily created, cached
 * properties whose Position matches their numeric suffix. Each getter reads the inherited Segment
 * on first access, hands it to the new object, and keeps that object for every later read. All ten
 * positions use single field objects; none uses FieldNodeList.
 */
namespace ZensaLor.Core.Hl7
{
    public class ILT : BaseSegment
    {
        /// <summary>
        /// Each of these stays null until its property is read; reading InventoryOnHandQuantity_09
        /// twice creates one NM with Position 9 and returns it both times.
        /// </summary>
        private SI _setIdILT01;
        private ST _inventoryLotNumber02;
        /// <summary>
        /// Positions 3, 4 and 8 are all DTM, so only the property name and its Position tell the
        /// expiration, received and on-hand dates apart.
        /// </summary>
        private DTM _inventoryExpirationDate03;
        private DTM _inventoryReceivedDate04;
        private NM _inventoryReceivedQuantity05;
        private CWE _inventoryReceivedQuantityUnit06;
        private MO _inventoryReceivedItemCost07;
        private DTM _inventoryOnHandDate08;
        private NM _inventoryOnHandQuantity09;
        private CWE _inventoryOnHandQuantityUnit10;

        /// <summary>
        /// Passes "ILT" to BaseSegment, the same letters as the class name.
        /// </summary>
        public ILT() : base("ILT") { }

        /// <summary>Set Id-ILT</summary>
        public SI SetId_ILT_01 { get { return _setIdILT01 ?? (_setIdILT01 = new SI {Position = 1, Segment = Segment}); } }


        /// <summary>Inventory Lot Number</summary>
        public ST InventoryLotNumber_02 { get { return _inventoryLotNumber02 ?? (_inventoryLotNumber02 = new ST {Position = 2, Segment = Segment}); } }


        /// <summary>Inventory Expiration Date</summary>
        public DTM InventoryExpirationDate_03 { get { return _inventoryExpirationDate03 ?? (_inventoryExpirationDate03 = new DTM {Position = 3, Segment = Segment}); } }


        /// <summary>Inventory Received Date</summary>
        public DTM InventoryReceivedDate_04 { get { return _inventoryReceivedDate04 ?? (_inventoryReceivedDate04 = new DTM {Position = 4, Segment = Segment}); } }


        /// <summary>Inventory Received Quantity</summary>
        public NM InventoryReceivedQuantity_05 { get { return _inventoryReceivedQuantity05 ?? (_inventoryReceivedQuantity05 = new NM {Position = 5, Segment = Segment}); } }


        /// <summary>Inventory Received Quantity Unit</summary>
        public CWE InventoryReceivedQuantityUnit_06 { get { return _inventoryReceivedQuantityUnit06 ?? (_inventoryReceivedQuantityUnit06 = new CWE {Position = 6, Segment = Segment}); } }


        /// <summary>Inventory Received Item Cost</summary>
        public MO InventoryReceivedItemCost_07 { get { return _inventoryReceivedItemCost07 ?? (_inventoryReceivedItemCost07 = new MO {Position = 7, Segment = Segment}); } }


        /// <summary>Inventory On Hand Date</summary>
        public DTM InventoryOnHandDate_08 { get { return _inventoryOnHandDate08 ?? (_inventoryOnHandDate08 = new DTM {Position = 8, Segment = Segment}); } }


        /// <summary>Inventory On Hand Quantity</summary>
        public NM InventoryOnHandQuantity_09 { get { return _inventoryOnHandQuantity09 ?? (_inventoryOnHandQuantity09 = new NM {Position = 9, Segment = Segment}); } }


        /// <summary>Inventory On Hand Quantity Unit</summary>
        public CWE InventoryOnHandQuantityUnit_10 { get { return _inventoryOnHandQuantityUnit10 ?? (_inventoryOnHandQuantityUnit10 = new CWE {Position = 10, Segment = Segment}); } }

    }
}
