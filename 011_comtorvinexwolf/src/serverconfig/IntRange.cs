/*
 * Wraps an IntRangeTO with the root config and keeps the message only when it is non-null.
 * CreateStub adds nothing beyond the constructor, and Populate just replaces the stored message.
 */
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.serverconfig
{
  public class IntRange
  {
    private ServerConfig root = null;
    public IntRangeTO intRangeTO = null;
    
    public IntRange(ServerConfig root, IntRangeTO intRangeTO)
    {
      this.root = root;

      if (intRangeTO != null) Populate(intRangeTO);
    }
    
    public static IntRange CreateStub(ServerConfig root, IntRangeTO intRangeTO)
    {
      IntRange intrange = new IntRange(root, intRangeTO);
      
      return intrange;
    }    


    public void Populate(IntRangeTO intRangeTO)
    {
      this.intRangeTO = intRangeTO;
    }
  }
}
