/*
 * Builds localisation ids and display names for resource types. GetNameId uses an event visual's
 * name for event currency. Otherwise it builds "resource-" plus the lower-case enum name,
 * preferring a "-singular" variant when requested and translated.
 */
using com.torvinex.wolf.config;

public static class WolfLang {
    public static string String(ResourceType type, int amount)
    {
        // The amount formatted by AddCommasToNumber, a space, then the non-singular name.
        return StringUtils.AddCommasToNumber(amount) + " " + type.GetName();
    }
    public static string GetNameId(this ResourceType type, bool singular)
    {
        if (type.IsEventCurrency())
        {
            ResourceVisual resVisual = ResourceDropEventUtils.GetResourceVisual(type);
            if (resVisual != null)
            {
                // The visual's name is used as the id, so GetName translates it and GetDescId
                // appends "-description" to it.
                return resVisual.name;
            }
        }

        string id = "resource-" + type.ToString().ToLower();

        if (singular)
        {
            string idSingular = id + "-singular";

            // Falls back to the plain id when the singular form has no translation.
            if (Lang.HasTran(idSingular, false))
            {
                return idSingular;
            }
        }

        return id;
    }

    public static string GetDescId(this ResourceType type)
    {
        return type.GetNameId(false)+"-description";
    }

    public static string GetName(this ResourceType type, bool singular = false)
    {
        return Lang.Tran(type.GetNameId(singular), null);
    }

    public static bool IsEventCurrency(this ResourceType type)
    {
        // Only EventResource1 counts as event currency.
        return type == ResourceType.EventResource1;
    }
}
