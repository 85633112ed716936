/*
 * Exposes ServerTime.Instance as com.torvinex BasicServerTime; the getter yields null for other
 * instance types.
 */
namespace Wolf
{
    public static class BasicServerTime
	{
		public static com.torvinex.servertime.BasicServerTime Instance 
		{ 
			get 
			{ 
				return ServerTime.Instance as com.torvinex.servertime.BasicServerTime; 
			}
			set 
			{ 
				ServerTime.Instance = value; 
			}
		}
	}
}
