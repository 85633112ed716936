/*
 * Pairs one ShardConfigTO with a ServerConfig root; a null TO leaves shardConfigTO unset until
 * Populate is called.
 */
namespace com.torvinex.wolf.serverconfig
{
    public class ShardConfig
    {
        private ServerConfig root;
        public ShardConfigTO shardConfigTO;
        public ShardConfig(ServerConfig root, ShardConfigTO shardConfigTO)
        {
            this.root = root;

            if (shardConfigTO != null)
                Populate(shardConfigTO);
        }
        /// <summary>
        /// Behaves like the constructor, including skipping Populate for null.
        /// </summary>
        public static ShardConfig CreateStub(ServerConfig root, ShardConfigTO shardConfigTO)
        {
            return new ShardConfig(root, shardConfigTO);
        }

        public void Populate(ShardConfigTO shardConfigTO)
        {
            this.shardConfigTO = shardConfigTO;
        }

    }
}
