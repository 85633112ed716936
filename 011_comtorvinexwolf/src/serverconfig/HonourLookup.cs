/*
 * Wraps a HonourLookupTO with the root config. The message is stored only when it is non-null, and
 * CreateStub is the same construction, so a null message leaves honourLookupTO null until Populate
 * is called.
 */
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.serverconfig
{
  public class HonourLookup
  {
    private ServerConfig root = null;
    public HonourLookupTO honourLookupTO = null;
    
    public HonourLookup(ServerConfig root, HonourLookupTO honourLookupTO)
    {
      this.root = root;

      if (honourLookupTO != null) Populate(honourLookupTO);
    }
    
    public static HonourLookup CreateStub(ServerConfig root, HonourLookupTO honourLookupTO)
    {
      HonourLookup honourlookup = new HonourLookup(root, honourLookupTO);
      
      return honourlookup;
    }    


    public void Populate(HonourLookupTO honourLookupTO)
    {
      this.honourLookupTO = honourLookupTO;
    }
  }
}
