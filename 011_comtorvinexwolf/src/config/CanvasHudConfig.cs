using ProtoBuf;

namespace com.torvinex.wolf.config {
#if WOLF_011_COPIES // 011's copy of CanvasHudConfig stays out; 001's copy is built (one copy per class)
/// <summary>
/// HUD settings for a canvas; the only content is the list of default notifications built in
/// Populate.
/// </summary>
public class CanvasHudConfig  {
  protected GameConfig root;
  public CanvasHudConfigTO canvasHudConfigTO;
  
  public DefaultNotification[] notifications;
  
  protected CanvasHudConfig(GameConfig root, CanvasHudConfigTO canvasHudConfigTO) {
    this.root = root;
    this.canvasHudConfigTO = canvasHudConfigTO;
    
  }
  
  
  
  
  
  public static CanvasHudConfig CreateStub(GameConfig root, CanvasHudConfigTO canvasHudConfigTO)
  {
    return new CanvasHudConfig(root, canvasHudConfigTO);
  }
  
  
  
  
  
  /// <summary>
  /// Replaces the record and rebuilds the whole list; a null list keeps the previous array.
  /// </summary>
  public void Populate(CanvasHudConfigTO canvasHudConfigTO) {
  this.canvasHudConfigTO = canvasHudConfigTO;
    var notifications = canvasHudConfigTO.notifications;
    if (notifications != null) {
      var len = notifications.Length;
      this.notifications = new DefaultNotification[len];
      for (var i = 0; i < len; ++i) {
        this.notifications[i] = DefaultNotification.CreateAndPopulate(root, notifications[i]);
      }
    }
    
  }
}
#endif
  
	public class CanvasHudConfigTO : IExtensible {
  		  private IExtension extensionObject;
  		  
  	    public     DefaultNotificationTO[] notifications = new DefaultNotificationTO[0];
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
          return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}

}
