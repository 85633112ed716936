/*
 * Response command that sends the whole game configuration object, under the single code
 * RespGetCMS.
 */
using com.torvinex.wolf.commands.validators;
using com.torvinex.wolf.config;
using System;
using com.torvinex.validators;

namespace com.torvinex.wolf.commands {
    /// <summary>
    /// Update client config
    /// </summary>
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespGetCMS, CommandCodes.RespGetCMS)]
    public class RespGetCMS : AbstractResponseCommand {
        /// <summary>
        /// The whole configuration travels as one object, checked by the object validator.
        /// </summary>
        [ObjectValidator]
        public GameConfigTO gameConfig { get; set; }
    }
}
