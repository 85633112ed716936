/*
 * Shows one alliance role as a button: the role's plural name, an optional icon, and how many
 * members hold it, measured against a cap when one is set. Populate first unsubscribes from any
 * earlier alliance, falls back to the default role when given null, then subscribes Refresh to the
 * member list's Changed event and draws once. OnDestroy unsubscribes so the handler does not
 * outlive the object.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

#pragma warning disable 108 // redundant also constains

[RequireComponent(typeof(LabelSymbol))]
[RequireComponent(typeof(ButtonSymbol))]
public class AllianceRoleButton : MonoBehaviour, Symbolic
{
    [SerializeField]
    private UISprite iconSprite;
    
    private AllianceRole role;
    private Alliance alliance;
	
	public ButtonSymbol Button
	{
		get { return GetComponent<ButtonSymbol>(); }
	}
    
    public AllianceRole Role
    {
        get { return role; }
    }

    public void Populate(Alliance alliance, AllianceRole role)
    {
        // Reset reads the alliance field before it is overwritten, so the handler is removed from
        // the previous alliance; without it, repopulating would leave the old alliance still
        // calling Refresh.
        Reset();

        if (role == null)
        {
            role = AllianceUtils.GetDefaultRole();
        }
        
        this.alliance = alliance;
        this.role = role;
        
        alliance.Members.Changed += Refresh;
        Refresh();
    }
    
    private void Refresh()
    {
        if (role == null)
        {
            return;
        }
    
        uint limit = alliance.Members.GetMaxRoleCount(role);
        // Only members whose role id matches count; null entries and members with no role are
        // skipped.
        int count = alliance.Members.AllMembers.FindAll(a => a != null && a.Role != null && a.Role.id == role.id).Count;

        string numberText;
        // A limit of 0 is treated as uncapped, giving "3 Members" instead of "3/0 Members"; with
        // limit 10 and 3 holders the text is "3/10 Members".
        if (limit > 0)
        {
            var context = new Dictionary<string, string>
            {
                { "count", count.ToString() },
                { "cap", limit.ToString() }
            };
            numberText = Lang.Tran("alliance-role-n-out-of-m-members", context, "[count]/[cap] Members");
        }
        else
        {
            numberText = Lang.Tran("alliance-role-n-members", "count", count.ToString(), "[count] Members");
        }
        
        if (iconSprite)
        {
            ResourceLoader.Instance.LoadInto(iconSprite, role.icon, true);
        }
        
        var label = GetComponent<LabelSymbol>();
        label.SetText(AllianceUtils.GetLocalisedRolePlural(role), 0);
        label.SetText2(string.Empty);
        label.SetText3(numberText);

        var button = GetComponent<WolfButton>();
        if (button != null)
        {
            button.SetHighlightKey(role.id);
        }
    }
    
    private void Reset()
    {
        if (alliance != null)
        {
            alliance.Members.Changed -= Refresh;
        }
    }
    
    private void OnDestroy()
    {
        Reset();
    }
}
