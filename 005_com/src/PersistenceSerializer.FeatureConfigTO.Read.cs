using System.Linq;
using System.Collections.Generic;
using ProtoBuf;
using System.Reflection.Emit;
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one FeatureConfigTO from the reader's current position until ReadFieldHeader returns
    /// 0, which marks the end of the stream or the enclosing sub-item. When value is null, the
    /// object is created lazily on the first field, or after the loop if no field was read, so
    /// callers never get null back. Field numbers 30–51, 53–57, 59 and 60 each hold a repeated
    /// EnvironmentBoolTO, and 200 holds repeated StringKeyStringValuePair extras. Every other
    /// number, including 52 and 58, goes to the default branch.
    /// </summary>
    private static com.torvinex.wolf.config.FeatureConfigTO Read(com.torvinex.wolf.config.FeatureConfigTO value, ProtoBuf.ProtoReader source)
    {
        int num;
        // A header of 0 ends the loop, so an empty input runs no case at all and reaches the
        // fallback creation after the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            ProtoBuf.SubItemToken token;
            // Repeated fields can arrive as one run of same-numbered headers, or split into
            // several runs with other fields in between. Each run re-enters its case, so a split
            // field is read in several passes.
            switch (num)
            {
                // Each list case below follows one pattern: ensure value exists, take the field's
                // list or a new one, then read elements while the next header carries the same
                // field number.
                case 30:
                    // The object must exist before any field is read into it. It is created here,
                    // not up front, so input that carries no fields still gets the single fallback
                    // creation at the end.
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        // NoteObject registers the new instance with the reader before its
                        // contents are read, so reference tracking inside protobuf-net can resolve
                        // later references to it. Keep this call ahead of any nested Read.
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> facebookLoginIos = value.facebookLoginIos?.ToList();
                    if (facebookLoginIos == null)
                    {
                        facebookLoginIos = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    // FieldNumber is captured before the loop because TryReadFieldHeader only
                    // consumes the next header when it matches this number. A different number is
                    // left unread for the outer ReadFieldHeader.
                    int num3 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list = facebookLoginIos;
                        // Each element is a length-delimited sub-message. StartSubItem limits
                        // reading to that length, and EndSubItem must be called with the same
                        // token, in order, before the next element. Skipping or reordering these
                        // calls desynchronizes the reader.
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read create a fresh element for every
                        // entry, so no two list entries share an instance.
                        com.torvinex.wolf.config.EnvironmentBoolTO item = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(num3));
                    value.facebookLoginIos = facebookLoginIos.ToArray();
                    break;
                case 31:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> facebookLoginAndroid = value.facebookLoginAndroid?.ToList();
                    if (facebookLoginAndroid == null)
                    {
                        facebookLoginAndroid = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num4 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list2 = facebookLoginAndroid;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item2 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list2.Add(item2);
                    }
                    while (source.TryReadFieldHeader(num4));
                    value.facebookLoginAndroid = facebookLoginAndroid.ToArray();
                    break;
                case 32:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> googlePlayLoginIos = value.googlePlayLoginIos?.ToList();
                    if (googlePlayLoginIos == null)
                    {
                        googlePlayLoginIos = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num5 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list3 = googlePlayLoginIos;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item3 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list3.Add(item3);
                    }
                    while (source.TryReadFieldHeader(num5));
                    value.googlePlayLoginIos = googlePlayLoginIos.ToArray();
                    break;
                case 33:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> googlePlayLoginAndroid = value.googlePlayLoginAndroid?.ToList();
                    if (googlePlayLoginAndroid == null)
                    {
                        googlePlayLoginAndroid = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num6 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list4 = googlePlayLoginAndroid;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item4 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list4.Add(item4);
                    }
                    while (source.TryReadFieldHeader(num6));
                    value.googlePlayLoginAndroid = googlePlayLoginAndroid.ToArray();
                    break;
                case 34:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> eliteMode = value.eliteMode?.ToList();
                    if (eliteMode == null)
                    {
                        eliteMode = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num7 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list5 = eliteMode;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item5 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list5.Add(item5);
                    }
                    while (source.TryReadFieldHeader(num7));
                    value.eliteMode = eliteMode.ToArray();
                    break;
                case 35:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> gameCenterLoginIos = value.gameCenterLoginIos?.ToList();
                    if (gameCenterLoginIos == null)
                    {
                        gameCenterLoginIos = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num8 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list6 = gameCenterLoginIos;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item6 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list6.Add(item6);
                    }
                    while (source.TryReadFieldHeader(num8));
                    value.gameCenterLoginIos = gameCenterLoginIos.ToArray();
                    break;
                case 36:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> bundleTimelines = value.bundleTimelines?.ToList();
                    if (bundleTimelines == null)
                    {
                        bundleTimelines = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num9 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list7 = bundleTimelines;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item7 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list7.Add(item7);
                    }
                    while (source.TryReadFieldHeader(num9));
                    value.bundleTimelines = bundleTimelines.ToArray();
                    break;
                case 37:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> adxIos = value.adxIos?.ToList();
                    if (adxIos == null)
                    {
                        adxIos = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num10 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list8 = adxIos;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item8 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list8.Add(item8);
                    }
                    while (source.TryReadFieldHeader(num10));
                    value.adxIos = adxIos.ToArray();
                    break;
                case 38:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> titanEnhance = value.titanEnhance?.ToList();
                    if (titanEnhance == null)
                    {
                        titanEnhance = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num11 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list9 = titanEnhance;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item9 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list9.Add(item9);
                    }
                    while (source.TryReadFieldHeader(num11));
                    value.titanEnhance = titanEnhance.ToArray();
                    break;
                case 39:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> allianceProjectContributionsCooldown = value.allianceProjectContributionsCooldown?.ToList();
                    if (allianceProjectContributionsCooldown == null)
                    {
                        allianceProjectContributionsCooldown = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num12 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list10 = allianceProjectContributionsCooldown;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item10 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list10.Add(item10);
                    }
                    while (source.TryReadFieldHeader(num12));
                    value.allianceProjectContributionsCooldown = allianceProjectContributionsCooldown.ToArray();
                    break;
                case 40:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> battleCameraTracking = value.battleCameraTracking?.ToList();
                    if (battleCameraTracking == null)
                    {
                        battleCameraTracking = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num13 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list11 = battleCameraTracking;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item11 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list11.Add(item11);
                    }
                    while (source.TryReadFieldHeader(num13));
                    value.battleCameraTracking = battleCameraTracking.ToArray();
                    break;
                case 41:
                    if (value==null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> notificationPrefs = value.notificationPrefs?.ToList();
                    if (notificationPrefs == null)
                    {
                        notificationPrefs = new System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num14 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<com.torvinex.wolf.config.EnvironmentBoolTO> list12 = notificationPrefs;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item12 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list12.Add(item12);
                    }
                    while (source.TryReadFieldHeader(num14));
                    value.notificationPrefs = notificationPrefs.ToArray();
                    break;
                case 42:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> userFingerprinting = value.userFingerprinting?.ToList();
                    if (userFingerprinting == null)
                    {
                        userFingerprinting = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num15 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list13 = userFingerprinting;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item13 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list13.Add(item13);
                    }
                    while (source.TryReadFieldHeader(num15));
                    value.userFingerprinting = userFingerprinting.ToArray();
                    break;

                case 43:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> goldHarvestBonusPerk = value.goldHarvestBonusPerk?.ToList();
                    if (goldHarvestBonusPerk == null)
                    {
                        goldHarvestBonusPerk = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num16 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list14 = goldHarvestBonusPerk;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item14 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list14.Add(item14);
                    }
                    while (source.TryReadFieldHeader(num16));
                    value.goldHarvestBonusPerk = goldHarvestBonusPerk.ToArray();
                    break;

                case 44:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> avatarsEnabled = value.avatarsEnabled?.ToList();
                    if (avatarsEnabled == null)
                    {
                        avatarsEnabled = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num17 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list15 = avatarsEnabled;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item15 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list15.Add(item15);
                    }
                    while (source.TryReadFieldHeader(num17));
                    value.avatarsEnabled = avatarsEnabled.ToArray();
                    break;

                case 45:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> delphineHonourTransfer = value.delphineHonourTransfer?.ToList();
                    if (delphineHonourTransfer == null)
                    {
                        delphineHonourTransfer = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num18 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list16 = delphineHonourTransfer;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item16 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list16.Add(item16);
                    }
                    while (source.TryReadFieldHeader(num18));
                    value.delphineHonourTransfer = delphineHonourTransfer.ToArray();
                    break;

                case 46:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> recordOngoingBattle = value.recordOngoingBattle?.ToList();
                    if (recordOngoingBattle == null)
                    {
                        recordOngoingBattle = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num19 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list17 = recordOngoingBattle;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item17 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list17.Add(item17);
                    }
                    while (source.TryReadFieldHeader(num19));
                    value.recordOngoingBattle = recordOngoingBattle.ToArray();
                    break;

                case 47:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> restoreOngoingBattle = value.restoreOngoingBattle?.ToList();
                    if (restoreOngoingBattle == null)
                    {
                        restoreOngoingBattle = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num20 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list18 = restoreOngoingBattle;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item18 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list18.Add(item18);
                    }
                    while (source.TryReadFieldHeader(num20));
                    value.restoreOngoingBattle = restoreOngoingBattle.ToArray();
                    break;

                case 48:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> leagueHoppingSimpleRules = value.leagueHoppingSimpleRules?.ToList();
                    if (leagueHoppingSimpleRules == null)
                    {
                        leagueHoppingSimpleRules = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num21 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list19 = leagueHoppingSimpleRules;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item19 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list19.Add(item19);
                    }
                    while (source.TryReadFieldHeader(num21));
                    value.leagueHoppingSimpleRules = leagueHoppingSimpleRules.ToArray();
                    break;

                case 49:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> noahPassAndroid = value.noahPassAndroid?.ToList();
                    if (noahPassAndroid == null)
                    {
                        noahPassAndroid = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num22 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list20 = noahPassAndroid;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item20 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list20.Add(item20);
                    }
                    while (source.TryReadFieldHeader(num22));
                    value.noahPassAndroid = noahPassAndroid.ToArray();
                    break;

                case 50:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> noahPassIos = value.noahPassIos?.ToList();
                    if (noahPassIos == null)
                    {
                        noahPassIos = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num23 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list21 = noahPassIos;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item21 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list21.Add(item21);
                    }
                    while (source.TryReadFieldHeader(num23));
                    value.noahPassIos = noahPassIos.ToArray();
                    break;

#if SERIALIZER_011_SHAPES // built FeatureConfigTO has no framptInputValidation
                case 51:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> framptInputValidation = value.framptInputValidation;
                    if (framptInputValidation == null)
                    {
                        framptInputValidation = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num24 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list22 = framptInputValidation;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item22 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list22.Add(item22);
                    }
                    while (source.TryReadFieldHeader(num24));
                    break;
#endif

                case 53:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> shareReplay = value.shareReplay?.ToList();
                    if (shareReplay == null)
                    {
                        shareReplay = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num25 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list23 = shareReplay;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item23 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list23.Add(item23);
                    }
                    while (source.TryReadFieldHeader(num25));
                    value.shareReplay = shareReplay.ToArray();
                    break;

                case 54:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> adjustTracking = value.adjustTracking?.ToList();
                    if (adjustTracking == null)
                    {
                        adjustTracking = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num26 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list24 = adjustTracking;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item24 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list24.Add(item24);
                    }
                    while (source.TryReadFieldHeader(num26));
                    value.adjustTracking = adjustTracking.ToArray();
                    break;

                case 55:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> herculesMinWarParticipants = value.herculesMinWarParticipants?.ToList();
                    if (herculesMinWarParticipants == null)
                    {
                        herculesMinWarParticipants = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num27 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list25 = herculesMinWarParticipants;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item25 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list25.Add(item25);
                    }
                    while (source.TryReadFieldHeader(num27));
                    value.herculesMinWarParticipants = herculesMinWarParticipants.ToArray();
                    break;

                case 56:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> herculesServerSwrveIapConsume = value.herculesServerSwrveIapConsume?.ToList();
                    if (herculesServerSwrveIapConsume == null)
                    {
                        herculesServerSwrveIapConsume = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num28 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list26 = herculesServerSwrveIapConsume;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item26 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list26.Add(item26);
                    }
                    while (source.TryReadFieldHeader(num28));
                    value.herculesServerSwrveIapConsume = herculesServerSwrveIapConsume.ToArray();
                    break;

                case 57:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> dailyRewards = value.dailyRewards?.ToList();
                    if (dailyRewards == null)
                    {
                        dailyRewards = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num29 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list27 = dailyRewards;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item27 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list27.Add(item27);
                    }
                    while (source.TryReadFieldHeader(num29));
                    value.dailyRewards = dailyRewards.ToArray();
                    break;

                case 59:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> modifyVillageInputValidation = value.modifyVillageInputValidation?.ToList();
                    if (modifyVillageInputValidation == null)
                    {
                        modifyVillageInputValidation = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num30 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list28 = modifyVillageInputValidation;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item28 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list28.Add(item28);
                    }
                    while (source.TryReadFieldHeader(num30));
                    value.modifyVillageInputValidation = modifyVillageInputValidation.ToArray();
                    break;

                case 60:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    List<com.torvinex.wolf.config.EnvironmentBoolTO> setInAppPurchaseTimelinesInputValidation = value.setInAppPurchaseTimelinesInputValidation?.ToList();
                    if (setInAppPurchaseTimelinesInputValidation == null)
                    {
                        setInAppPurchaseTimelinesInputValidation = new List<com.torvinex.wolf.config.EnvironmentBoolTO>();
                    }
                    int num31 = source.FieldNumber;
                    do
                    {
                        List<com.torvinex.wolf.config.EnvironmentBoolTO> list29 = setInAppPurchaseTimelinesInputValidation;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.torvinex.wolf.config.EnvironmentBoolTO item29 = PersistenceSerializer.Read((com.torvinex.wolf.config.EnvironmentBoolTO)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list29.Add(item29);
                    }
                    while (source.TryReadFieldHeader(num31));
                    value.setInAppPurchaseTimelinesInputValidation = setInAppPurchaseTimelinesInputValidation.ToArray();
                    break;

                // Field 200 carries free key/value extras as StringKeyStringValuePair
                // sub-messages. The read pattern matches the EnvironmentBoolTO cases, only with a
                // different element type.
                case 200:
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    {
                        List<com.torvinex.wolf.config.StringKeyStringValuePair> extensions = value.extensions?.ToList();
                        if (extensions == null)
                        {
                            extensions = new List<com.torvinex.wolf.config.StringKeyStringValuePair>();
                        }

                        // As in the list cases, only consecutive headers numbered 200 are consumed
                        // in this loop.
                        int fieldNumber31 = source.FieldNumber;
                        do
                        {
                            List<com.torvinex.wolf.config.StringKeyStringValuePair> skcL16 = extensions;
                            // The same StartSubItem/EndSubItem pairing applies. Each pair is read
                            // as a bounded sub-message with a null target, so each gets its own
                            // instance.
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            com.torvinex.wolf.config.StringKeyStringValuePair prd = PersistenceSerializer.Read((com.torvinex.wolf.config.StringKeyStringValuePair)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            skcL16.Add(prd);
                        }
                        while (source.TryReadFieldHeader(fieldNumber31 ));
                        if (extensions != null) value.extensions = extensions.ToArray();
                    }
                    break;

                // Unrecognized field numbers, such as 52, 58 or anything above 60 other than 200,
                // are not skipped. They are appended to the object's extension data, so they are
                // preserved rather than lost.
                default:
                    // AppendExtensionData needs a target instance, so the object is created first
                    // even when the unknown field is the first one in the stream.
                    if (value == null)
                    {
                        com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
                        ProtoBuf.ProtoReader.NoteObject(fcTO, source);
                        value = fcTO;
                    }
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // This point is reached with value still null only when the input had no fields at all, or
        // when the caller passed null and the stream was empty. An empty object is returned
        // instead of null.
        if (value == null)
        {
            com.torvinex.wolf.config.FeatureConfigTO fcTO = new com.torvinex.wolf.config.FeatureConfigTO();
            // The fallback instance is registered like the others, so reference tracking sees
            // every object this method creates.
            ProtoBuf.ProtoReader.NoteObject(fcTO, source);
            value = fcTO;
        }

        return value;
    }
}
