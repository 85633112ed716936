/*
 * Completes a finished crafting job for a workshop entity. StartSequence drops calls that are
 * missing a recipe or an entity, and otherwise queues the command. Execute then writes the
 * completion request and marks the job finished in the local profile. One server-time reading
 * serves both, so the request and the profile record the same completion moment.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

namespace comms
{
    //Player collects completed crafting
    public class FinishCraftingCommand : WolfServiceCommand {
        
        public CraftingRecipeTemplate recipeTemplate;
        public TileEntity craftEntity;

        public FinishCraftingCommand() {
        }

        public static void StartSequence(CraftingRecipeTemplate _recipeTemplate, TileEntity _craftEntity) {
            if (_recipeTemplate == null || _craftEntity == null) {
                return;
            }
            
            FinishCraftingCommand command = new FinishCraftingCommand{recipeTemplate = _recipeTemplate, craftEntity = _craftEntity};
            
            Session.Instance.Network.Enqueue(command);
        }

        protected override void Execute(WolfServiceReq req) {
            UserProfile profile = Session.Instance.Profile;
            // Read once, so the completionTime that is sent and the time passed to FinishCrafting
            // are identical.
            long currentMsTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();

            req.completeCrafting = new ReqCompleteCrafting {
                recipeId = recipeTemplate.id,
                completionTime = currentMsTime,
                alchemyWorkshopBuildingId = craftEntity.Id,
            };
            
            profile.Crafting.FinishCrafting(recipeTemplate, craftEntity, currentMsTime);
            
            //Calc the delay till the next object to complete            
            Session.Instance.Reminders.Invalidate();
        }
    }
}
