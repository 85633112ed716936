/*
 * Wraps one CrmGiftRestrictionTO with the root config. The constructor stores the message only
 * when it is non-null, and CreateStub is the same construction, so a stub built from null has a
 * null message until Populate is called.
 */
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.serverconfig
{
  public class CrmGiftRestriction
  {
    private ServerConfig root = null;
    public CrmGiftRestrictionTO crmGiftRestrictionTO = null;
    
    public CrmGiftRestriction(ServerConfig root, CrmGiftRestrictionTO crmGiftRestrictionTO)
    {
      this.root = root;

      if (crmGiftRestrictionTO != null) Populate(crmGiftRestrictionTO);
    }
    
    public static CrmGiftRestriction CreateStub(ServerConfig root, CrmGiftRestrictionTO crmGiftRestrictionTO)
    {
      CrmGiftRestriction crmgiftrestriction = new CrmGiftRestriction(root, crmGiftRestrictionTO);
      
      return crmgiftrestriction;
    }    


    public void Populate(CrmGiftRestrictionTO crmGiftRestrictionTO)
    {
      this.crmGiftRestrictionTO = crmGiftRestrictionTO;
    }
  }
}
