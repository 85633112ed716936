using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of ChestReward stays out; 001's copy is built (one copy per class)
/// <summary>
/// A reward whose chest data is the ChestReward record nested in BaseRewardTO.
/// </summary>
public class ChestReward : BaseReward  {
  public ChestRewardTO chestRewardTO;
  
  protected ChestReward(GameConfig root, BaseRewardTO _base) : base(root, _base) {
    
  }
  
  
  /// <summary>
  /// Only the chest id is exposed; quantity (default 1) and shopChestId stay in the record.
  /// </summary>
  public ClientChestTemplate chestId {
    get { return chestRewardTO.chestId == null ? null : root.GetClientChestById(chestRewardTO.chestId); }
  }
  
  
  
  
  
  public static ChestReward CreateStub(GameConfig root, BaseRewardTO _base)
  {
    return new ChestReward(root, _base);
  }
  
  
  
  
  
  /// <summary>
  /// Base fields are filled first; the chest part is set only when the nested record exists.
  /// </summary>
  public override void Populate(BaseRewardTO _base) {
    base.Populate(_base);
    if (_base !=null && _base.ChestReward != null) Populate(_base.ChestReward);
  }
  public void Populate(ChestRewardTO chestRewardTO) {
  this.chestRewardTO = chestRewardTO;
  }
}
#endif
  
	public class ChestRewardTO : IExtensible {
  		  private IExtension extensionObject;
  		  
  	    public     string chestId = "";
        public     int quantity = 1;
        public     string shopChestId = "";
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
