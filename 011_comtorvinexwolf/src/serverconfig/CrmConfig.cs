/*
 * Wraps a CrmConfigTO with the root config and stores the message only when it is non-null;
 * CreateStub adds nothing beyond the constructor.
 */
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.serverconfig
{
  public class CrmConfig
  {
    private ServerConfig root = null;
    public CrmConfigTO crmConfigTO = null;
    
    public CrmConfig(ServerConfig root, CrmConfigTO crmConfigTO)
    {
      this.root = root;

      if (crmConfigTO != null) Populate(crmConfigTO);
    }
    
    public static CrmConfig CreateStub(ServerConfig root, CrmConfigTO crmConfigTO)
    {
      CrmConfig crmconfig = new CrmConfig(root, crmConfigTO);
      
      return crmconfig;
    }    


    public void Populate(CrmConfigTO crmConfigTO)
    {
      this.crmConfigTO = crmConfigTO;
    }
  }
}
