/*
 * Gives typed, lazily created access to the 37 fields of an HL7 segment whose identifier "SCD" is
 * passed to BaseSegment. Each public property owns one private backing field. On first read, the
 * property builds its field object, stamps it with its 1-based position and the segment's Segment
 * value, and caches it. Later reads return that same instance. Position 33 is the one repeating
 * field; it is cached as a FieldNodeList of CX built from Segment and 33 rather than as a single
 * object. No field object exists until its property is read, so a segment only holds the fields
 * callers have touched.
 */
namespace ZensaLor.Core.Hl7
{
	public class SCD : BaseSegment
	{
		/// <summary>
		/// Backing caches for the properties below. Each stays null until its property is first
		/// read, and only that property's getter assigns it.
		/// </summary>
		private TM cycleStartTime;
		private NM cycleCount;
		private CQ tempMax;
		private CQ tempMin;
		private NM loadNumber;
		private CQ conditionTime;
		private CQ sterilizeTime;
		private CQ exhaustTime;
		private CQ totalCycleTime;
		private CWE deviceStatus;
		private DTM cycleStartDateTime;
		private CQ dryTime;
		private CQ leakRate;
		private CQ controlTemperature;
		private CQ sterilizerTemperature;
		private TM cycleCompleteTime;
		private CQ underTemperature;
		private CQ overTemperature;
		private CNE abortCycle;
		private CNE alarm;
		private CNE longInChargePhase;
		private CNE longInExhaustPhase;
		private CNE longInFastExhaustPhase;
		private CNE reset;
		private XCN operatorUnload;
		private CNE doorOpen;
		private CNE readingFailure;
		private CWE cycleType;
		private CQ thermalRinseTime;
		private CQ washTime;
		private CQ injectionRate;
		private CNE procedureCode;
		/// <summary>
		/// The only list-typed cache in this class, used for the repeating field at position 33.
		/// </summary>
		private FieldNodeList<CX> patientIdentifierList;
		private XCN attendingDoctor;
		private SN dilutionFactor;
		private CQ fillTime;
		private CQ inletTemperature;
		/// <summary>
		/// The literal "SCD" goes to the BaseSegment constructor and nothing else is set here,
		/// because every field object is created on demand by its own property.
		/// </summary>
		public SCD() : 
				base("SCD")
		{
		}
		/// <summary>
		/// If the cache is null, the getter creates a TM with FieldIndex 1 and ParentSegment set to
		/// Segment, stores it in cycleStartTime and returns it. Later reads skip the branch and
		/// return the cached object. With no setter, callers change this field through the returned
		/// object and cannot replace it.
		/// </summary>
		public TM CycleStartTime_01
		{
			get
			{
				var ret = cycleStartTime;
				if (ret == null)
					{
					var val = this;
					var obj = new TM();
					// The position always equals the property's numeric suffix; if a field is
					// renumbered, the suffix and this literal have to change together.
					obj.FieldIndex = 1;
					// Both stamps are applied before the object reaches the cache, so any object
					// later returned from cycleStartTime already carries its position and parent.
					obj.ParentSegment = Segment;
					var val2 = obj;
					// val is this, so this line fills the cache, and ret then carries the same
					// object out to the caller.
					val.cycleStartTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Trace for position 2: the first read on a new SCD creates an NM with FieldIndex 2, and a
		/// second read returns that identical NM. A value set through the first reference is
		/// therefore seen through the second.
		/// </summary>
		public NM CycleCount_02
		{
			get
			{
				var ret = cycleCount;
				if (ret == null)
					{
					var val = this;
					var obj = new NM();
					obj.FieldIndex = 2;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.cycleCount = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Positions 3 and 4 are separate CQ instances with their own caches, so reading TempMax_03
		/// leaves tempMin null until TempMin_04 is read.
		/// </summary>
		public CQ TempMax_03
		{
			get
			{
				var ret = tempMax;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 3;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.tempMax = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ TempMin_04
		{
			get
			{
				var ret = tempMin;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 4;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.tempMin = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public NM LoadNumber_05
		{
			get
			{
				var ret = loadNumber;
				if (ret == null)
					{
					var val = this;
					var obj = new NM();
					obj.FieldIndex = 5;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.loadNumber = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ ConditionTime_06
		{
			get
			{
				var ret = conditionTime;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 6;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.conditionTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ SterilizeTime_07
		{
			get
			{
				var ret = sterilizeTime;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 7;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.sterilizeTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ ExhaustTime_08
		{
			get
			{
				var ret = exhaustTime;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 8;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.exhaustTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ TotalCycleTime_09
		{
			get
			{
				var ret = totalCycleTime;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 9;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.totalCycleTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Position 10 uses CWE; only the type differs from its neighbours, and the create, stamp
		/// and cache steps are the same.
		/// </summary>
		public CWE DeviceStatus_10
		{
			get
			{
				var ret = deviceStatus;
				if (ret == null)
					{
					var val = this;
					var obj = new CWE();
					obj.FieldIndex = 10;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.deviceStatus = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Position 11 is held as a DTM, whereas positions 1 and 16 use TM; each is cached under
		/// its own field.
		/// </summary>
		public DTM CycleStartDateTime_11
		{
			get
			{
				var ret = cycleStartDateTime;
				if (ret == null)
					{
					var val = this;
					var obj = new DTM();
					obj.FieldIndex = 11;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.cycleStartDateTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ DryTime_12
		{
			get
			{
				var ret = dryTime;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 12;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.dryTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ LeakRate_13
		{
			get
			{
				var ret = leakRate;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 13;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.leakRate = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ ControlTemperature_14
		{
			get
			{
				var ret = controlTemperature;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 14;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.controlTemperature = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ SterilizerTemperature_15
		{
			get
			{
				var ret = sterilizerTemperature;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 15;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.sterilizerTemperature = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public TM CycleCompleteTime_16
		{
			get
			{
				var ret = cycleCompleteTime;
				if (ret == null)
					{
					var val = this;
					var obj = new TM();
					obj.FieldIndex = 16;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.cycleCompleteTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ UnderTemperature_17
		{
			get
			{
				var ret = underTemperature;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 17;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.underTemperature = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ OverTemperature_18
		{
			get
			{
				var ret = overTemperature;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 18;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.overTemperature = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Positions 19 through 24 are all CNE. Each is created separately with its own FieldIndex,
		/// so reading one of them creates no other.
		/// </summary>
		public CNE AbortCycle_19
		{
			get
			{
				var ret = abortCycle;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 19;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.abortCycle = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CNE Alarm_20
		{
			get
			{
				var ret = alarm;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 20;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.alarm = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CNE LongInChargePhase_21
		{
			get
			{
				var ret = longInChargePhase;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 21;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.longInChargePhase = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CNE LongInExhaustPhase_22
		{
			get
			{
				var ret = longInExhaustPhase;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 22;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.longInExhaustPhase = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CNE LongInFastExhaustPhase_23
		{
			get
			{
				var ret = longInFastExhaustPhase;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 23;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.longInFastExhaustPhase = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CNE Reset_24
		{
			get
			{
				var ret = reset;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 24;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.reset = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Backed by operatorUnload. The underscore in the property name has no effect on the
		/// stored position, which is 25.
		/// </summary>
		public XCN Operator_Unload_25
		{
			get
			{
				var ret = operatorUnload;
				if (ret == null)
					{
					var val = this;
					var obj = new XCN();
					obj.FieldIndex = 25;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.operatorUnload = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CNE DoorOpen_26
		{
			get
			{
				var ret = doorOpen;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 26;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.doorOpen = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CNE ReadingFailure_27
		{
			get
			{
				var ret = readingFailure;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 27;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.readingFailure = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Position 28 is the second CWE in this class after position 10; it has its own cache, so
		/// the two never share an instance.
		/// </summary>
		public CWE CycleType_28
		{
			get
			{
				var ret = cycleType;
				if (ret == null)
					{
					var val = this;
					var obj = new CWE();
					obj.FieldIndex = 28;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.cycleType = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ ThermalRinseTime_29
		{
			get
			{
				var ret = thermalRinseTime;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 29;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.thermalRinseTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ WashTime_30
		{
			get
			{
				var ret = washTime;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 30;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.washTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ InjectionRate_31
		{
			get
			{
				var ret = injectionRate;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 31;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.injectionRate = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CNE ProcedureCode_32
		{
			get
			{
				var ret = procedureCode;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 32;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.procedureCode = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Unlike the other properties, position 33 is cached as a FieldNodeList of CX rather than
		/// as one CX stamped with FieldIndex and ParentSegment. The list is created once and reused
		/// on every later read.
		/// </summary>
		public FieldNodeList<CX> PatientIdentifierList_33
		{
			get
			{
				var ret = patientIdentifierList;
				if (ret == null)
					{
					// Segment and 33 are passed to the list constructor instead of being set as
					// properties, so the list itself carries the parent and position.
					var val = new FieldNodeList<CX>(Segment, 33);
					// The assignment expression stores the list in the cache and yields it, so ret
					// and patientIdentifierList end up referring to one list.
					var val2 = (patientIdentifierList = val);
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Position 34 returns to the single-object pattern and uses XCN, the same type as position
		/// 25, but each has its own separate cache.
		/// </summary>
		public XCN AttendingDoctor_34
		{
			get
			{
				var ret = attendingDoctor;
				if (ret == null)
					{
					var val = this;
					var obj = new XCN();
					obj.FieldIndex = 34;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.attendingDoctor = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Position 35 is the only SN in this class and follows the same lazy create, stamp and
		/// cache steps.
		/// </summary>
		public SN DilutionFactor_35
		{
			get
			{
				var ret = dilutionFactor;
				if (ret == null)
					{
					var val = this;
					var obj = new SN();
					obj.FieldIndex = 35;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.dilutionFactor = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CQ FillTime_36
		{
			get
			{
				var ret = fillTime;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 36;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.fillTime = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Last property, at position 37. The class has no property for position 0 or for any
		/// position above 37.
		/// </summary>
		public CQ InletTemperature_37
		{
			get
			{
				var ret = inletTemperature;
				if (ret == null)
					{
					var val = this;
					var obj = new CQ();
					obj.FieldIndex = 37;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.inletTemperature = obj;
					ret = val2;
				}
				return ret;
			}
		}
	}
}
