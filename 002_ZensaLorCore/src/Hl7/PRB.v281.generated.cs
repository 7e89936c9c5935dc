/*
 * Gives typed, lazily built access to the 28 fields of a PRB segment. The constructor hands the
 * segment code "PRB" to BaseSegment. On first read, each property creates a node for one field,
 * tagged with the field's 1-based position and the current value of Segment. It then caches that
 * node in a private field, so later reads return the same object. Only field 11 repeats and is
 * wrapped in a FieldNodeList; every other field is a single typed node.
 */
namespace ZensaLor.Core.Hl7 {
  public class PRB : BaseSegment {
    /// <summary>
    /// Backing fields start null, and the matching property fills each one at most once. A null
    /// here means the field has not yet been read through this object, not that the message lacks
    /// it.
    /// </summary>
    private ID actionCode;
    private DTM actionDateTime;
    private CWE problemID;
    private EI problemInstanceID;
    private EI episodeOfCareID;
    private NM problemListPriority;
    private DTM problemEstablishedDateTime;
    private DTM anticipatedProblemResolutionDateTime;
    private DTM actualProblemResolutionDateTime;
    private CWE problemClassification;
    private FieldNodeList<CWE> problemManagementDiscipline;
    private CWE problemPersistence;
    private CWE problemConfirmationStatus;
    private CWE problemLifeCycleStatus;
    private DTM problemLifeCycleStatusDateTime;
    private DTM problemDateOfOnset;
    private ST problemOnsetText;
    private CWE problemRanking;
    private CWE certaintyOfProblem;
    private NM probabilityOfProblem;
    private CWE individualAwarenessOfProblem;
    private CWE problemPrognosis;
    private CWE individualAwarenessOfPrognosis;
    private ST familySignificantOtherAwarenessOfProblemPrognosis;
    private CWE securitySensitivity;
    private CWE problemSeverity;
    private CWE problemPerspective;
    private CNE moodCode;

    /// <summary>
    /// Passing "PRB" to the base constructor ties this object to that segment code. No field nodes
    /// are created here; each one is built on demand.
    /// </summary>
    public PRB() : base("PRB") {}

    public ID ActionCode_01 {
      // The assignment inside the return writes the new node back to actionCode, so idx 1 and the
      // parent taken from Segment are fixed from the first read on. A later change to Segment does
      // not reach a node that is already built.
      get { return actionCode = actionCode ?? new ID() { idx = 1, parent = Segment }; }
    }

    public DTM ActionDateTime_02 {
      get { return actionDateTime = actionDateTime ?? new DTM() { idx = 2, parent = Segment }; }
    }

    public CWE ProblemID_03 {
      get { return problemID = problemID ?? new CWE() { idx = 3, parent = Segment }; }
    }

    public EI ProblemInstanceID_04 {
      get { return problemInstanceID = problemInstanceID ?? new EI() { idx = 4, parent = Segment }; }
    }

    public EI EpisodeOfCareID_05 {
      get { return episodeOfCareID = episodeOfCareID ?? new EI() { idx = 5, parent = Segment }; }
    }

    public NM ProblemListPriority_06 {
      get { return problemListPriority = problemListPriority ?? new NM() { idx = 6, parent = Segment }; }
    }

    public DTM ProblemEstablishedDateTime_07 {
      get { return problemEstablishedDateTime = problemEstablishedDateTime ?? new DTM() { idx = 7, parent = Segment }; }
    }

    public DTM AnticipatedProblemResolutionDateTime_08 {
      get { return anticipatedProblemResolutionDateTime = anticipatedProblemResolutionDateTime ?? new DTM() { idx = 8, parent = Segment }; }
    }

    public DTM ActualProblemResolutionDateTime_09 {
      get { return actualProblemResolutionDateTime = actualProblemResolutionDateTime ?? new DTM() { idx = 9, parent = Segment }; }
    }

    public CWE ProblemClassification_10 {
      get { return problemClassification = problemClassification ?? new CWE() { idx = 10, parent = Segment }; }
    }

    public FieldNodeList<CWE> ProblemManagementDiscipline_11 {
      // Field 11 is the one repeating field in this segment. Instead of a single CWE it builds
      // FieldNodeList<CWE>(Segment, 11), passing the parent and position as constructor arguments
      // rather than through an initializer.
      get { return problemManagementDiscipline = problemManagementDiscipline ?? new FieldNodeList<CWE>(Segment, 11); }
    }

    public CWE ProblemPersistence_12 {
      get { return problemPersistence = problemPersistence ?? new CWE() { idx = 12, parent = Segment }; }
    }

    public CWE ProblemConfirmationStatus_13 {
      get { return problemConfirmationStatus = problemConfirmationStatus ?? new CWE() { idx = 13, parent = Segment }; }
    }

    public CWE ProblemLifeCycleStatus_14 {
      get { return problemLifeCycleStatus = problemLifeCycleStatus ?? new CWE() { idx = 14, parent = Segment }; }
    }

    public DTM ProblemLifeCycleStatusDateTime_15 {
      get { return problemLifeCycleStatusDateTime = problemLifeCycleStatusDateTime ?? new DTM() { idx = 15, parent = Segment }; }
    }

    public DTM ProblemDateOfOnset_16 {
      get { return problemDateOfOnset = problemDateOfOnset ?? new DTM() { idx = 16, parent = Segment }; }
    }

    public ST ProblemOnsetText_17 {
      // Text fields such as this ST node are wrapped the same way as coded ones; only the node
      // type and the idx differ from property to property.
      get { return problemOnsetText = problemOnsetText ?? new ST() { idx = 17, parent = Segment }; }
    }

    public CWE ProblemRanking_18 {
      get { return problemRanking = problemRanking ?? new CWE() { idx = 18, parent = Segment }; }
    }

    public CWE CertaintyOfProblem_19 {
      get { return certaintyOfProblem = certaintyOfProblem ?? new CWE() { idx = 19, parent = Segment }; }
    }

    public NM ProbabilityOfProblem_20 {
      get { return probabilityOfProblem = probabilityOfProblem ?? new NM() { idx = 20, parent = Segment }; }
    }

    public CWE IndividualAwarenessOfProblem_21 {
      get { return individualAwarenessOfProblem = individualAwarenessOfProblem ?? new CWE() { idx = 21, parent = Segment }; }
    }

    public CWE ProblemPrognosis_22 {
      get { return problemPrognosis = problemPrognosis ?? new CWE() { idx = 22, parent = Segment }; }
    }

    public CWE IndividualAwarenessOfPrognosis_23 {
      get { return individualAwarenessOfPrognosis = individualAwarenessOfPrognosis ?? new CWE() { idx = 23, parent = Segment }; }
    }

    public ST FamilySignificantOtherAwarenessOfProblemPrognosis_24 {
      get { return familySignificantOtherAwarenessOfProblemPrognosis = familySignificantOtherAwarenessOfProblemPrognosis ?? new ST() { idx = 24, parent = Segment }; }
    }

    public CWE SecuritySensitivity_25 {
      get { return securitySensitivity = securitySensitivity ?? new CWE() { idx = 25, parent = Segment }; }
    }

    public CWE ProblemSeverity_26 {
      get { return problemSeverity = problemSeverity ?? new CWE() { idx = 26, parent = Segment }; }
    }

    public CWE ProblemPerspective_27 {
      get { return problemPerspective = problemPerspective ?? new CWE() { idx = 27, parent = Segment }; }
    }

    public CNE MoodCode_28 {
      // Field 28 closes the list. The numeric suffix on each property name, here _28, matches the
      // idx or position its getter passes, so that number is the one to check when adding or
      // renumbering fields.
      get { return moodCode = moodCode ?? new CNE() { idx = 28, parent = Segment }; }
    }
  }
}
