/*
 * Response command that carries the player picked as an attack target, bound to the single code
 * RespFindPlayerToAttack.
 */
using com.torvinex.wolf.commands.validators;
using com.torvinex.wolf.model;
using com.torvinex.wolf.model.validators;
using System;
using com.torvinex.validators;

namespace com.torvinex.wolf.commands {
    [Serializable()]
    [CommandCodeRange(CommandCodes.RespFindPlayerToAttack, CommandCodes.RespFindPlayerToAttack)]
    public class RespFindPlayerToAttack : AbstractResponseCommand {
        /// <summary>
        /// The target object is checked by the object validator.
        /// </summary>
        [ObjectValidator]
        public PlayerToAttackTO playerToAttack { get; set; }
    }
}
