/*
 * Exposes one formation point as read-only x and y values that read live from its
 * FormationPositionTO. CreateAndPopulate is the only factory. Its Populate call assigns the same
 * object the constructor already stored, and a later Populate with another object moves the point.
 */
namespace com.torvinex.wolf.config {
  using ProtoBuf;


  
  //@GeneratedFrom("Formation.wolf.pb")
  //@WolfPathConfig(path="config.formationPosition", value="config.formationTO.positions[0]")
  
  public class FormationPosition {
    
    // Fields />
    
    protected GameConfig root;
    
    public FormationPositionTO formationPositionTO;
    
    
    // Constructors />
    
    protected FormationPosition(GameConfig root, FormationPositionTO formationPositionTO) {
      this.root = root;
      this.formationPositionTO = formationPositionTO;
    }
    
    // Properties />
    
    public float x {
      get {
        // Reads the transfer object on each call and does not cache, so it always matches the
        // latest Populate.
        return formationPositionTO.x;
      }
    }
    
    public float y {
      get {
        return formationPositionTO.y;
      }
    }
    
    
    // Methods />
    
    /* package */ static public FormationPosition CreateAndPopulate(GameConfig root, FormationPositionTO formationPositionTO) {
      FormationPosition formationPosition = new FormationPosition(root, formationPositionTO);
      formationPosition.Populate(formationPositionTO);
      return formationPosition;
    }
    
    public void Populate(FormationPositionTO formationPositionTO) {
      this.formationPositionTO = formationPositionTO;
    }
    
    
  } // FormationPosition
  
} // package
