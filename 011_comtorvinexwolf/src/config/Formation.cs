/*
 * Wraps a FormationTO and builds a FormationPosition wrapper for each position transfer object it
 * holds. CreateStub stores only the transfer object and leaves positions null. CreateAndPopulate
 * also runs Populate, which reallocates positions on each call. The shared root is handed down to
 * every child wrapper.
 */
namespace com.torvinex.wolf.config {
  using ProtoBuf;


  
  //@GeneratedFrom("Formation.wolf.pb")
  //@WolfPathConfig(path="config.formationTO", value="null")
  
  public class Formation {
    
    // Fields />
    
    protected GameConfig root;
    
    public FormationTO formationTO;
    
    /// <summary>
    /// Index i wraps formationTO.positions[i]. The field stays null until Populate sees a non-null
    /// array.
    /// </summary>
    public FormationPosition[] positions;
    
    // Constructors />
    
    protected Formation(GameConfig root, FormationTO formationTO) {
      this.root = root;
      this.formationTO = formationTO;
    }
    
    // Methods />
    
    /* package */ static public Formation CreateStub(GameConfig root, FormationTO formationTO) {
      return new Formation(root, formationTO);
    }
    
    /* package */ static public Formation CreateAndPopulate(GameConfig root, FormationTO formationTO) {
      Formation formation = new Formation(root, formationTO);
      // Needed because the constructor sets only the transfer object and does not build positions.
      formation.Populate(formationTO);
      return formation;
    }
    
    public void Populate(FormationTO formationTO) {
      this.formationTO = formationTO;
      FormationPositionTO[] formationPositionTOArray = formationTO.positions;
      // A null array leaves positions as it was, which is either the earlier array or null. An
      // empty array gives an empty one.
      if (formationPositionTOArray != null) {
        int formationPositionTOArrayLength = formationPositionTOArray.Length;
        positions = new FormationPosition[formationPositionTOArrayLength];
        for (int formationPositionTOArrayIndex = 0; formationPositionTOArrayIndex < formationPositionTOArrayLength; ++formationPositionTOArrayIndex) {
          // For example, three transfer positions give a positions array of length 3, with each
          // entry built by FormationPosition.CreateAndPopulate.
          positions[formationPositionTOArrayIndex] = FormationPosition.CreateAndPopulate(root, formationPositionTOArray[formationPositionTOArrayIndex]);
        } // For arr />
      } // If />
    }
    
    
  } // Formation
  
} // package
