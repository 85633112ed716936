/*
 * Wraps a deserialized CacheConfigTO together with the root config: the constructor keeps the root
 * and stores the message only when it is non-null, and CreateStub is just that constructor.
 */
using com.torvinex.wolf.config;


namespace com.torvinex.wolf.serverconfig
{
  public class CacheConfig
  {
    private ServerConfig root = null;
    public CacheConfigTO cacheConfigTO = null;
    
    public CacheConfig(ServerConfig root, CacheConfigTO cacheConfigTO)
    {
      this.root = root;

      if (cacheConfigTO != null) Populate(cacheConfigTO);
    }
    
    public static CacheConfig CreateStub(ServerConfig root, CacheConfigTO cacheConfigTO)
    {
      CacheConfig cacheconfig = new CacheConfig(root, cacheConfigTO);
      
      return cacheconfig;
    }    


    public void Populate(CacheConfigTO cacheConfigTO)
    {
      this.cacheConfigTO = cacheConfigTO;
    }
  }
}
