/*
 * Serves translations from the language config under "langconfig". On construction it installs
 * itself as the global TorviNex.Lang translator, replacing any translator set earlier.
 */
using System.Collections.Generic;
using System.Linq;
using raksha;
using com.torvinex.wolf.langconfig;
using TorviNex.Lang;
using TorviNex.Logger;

public class LangConfigHandle : ConfigHandle<LangConfig>, ITranslator, TorviNex.Lang.ITranslator
{
    public LangConfigHandle(RakshaRoot root)
        : base(root)
    {
        TorviNex.Lang.Lang.Translator = this;
    }

    public override string Name
    {
        get
        {
            return "langconfig";
        }
    }

    public string Tran(string id, Dictionary<string, string> replacements, string fallback)
    {
        return Lang.Tran(id, replacements, fallback);
    }

    public IEnumerable<string> GetKeys()
    {
        // Deferred query: ids are read from the translations array only when the result is
        // enumerated.
        return this.Data.translations.Select(t => t.id);
    }

    public bool HasTran(string id)
    {
        return Lang.HasTran(id);
    }
}
