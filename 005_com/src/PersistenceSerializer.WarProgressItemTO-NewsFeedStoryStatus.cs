using System.Linq;
public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads one war progress item. Fields 2 and 3 are repeated sub-messages, 4 is a nested
    /// alliance and 5 to 7 are scalars; any other field number is kept as extension data. When a is
    /// null the instance is created only once the first field arrives.
    /// </summary>
    private static com.torvinex.wolf.model.WarProgressItemTO Read(com.torvinex.wolf.model.WarProgressItemTO a, ProtoBuf.ProtoReader b) {
        int key;
        while ((key = b.ReadFieldHeader()) > 0) {
            int read;
            System.Collections.Generic.List<com.torvinex.wolf.model.WarNodeTO> list;
            ProtoBuf.SubItemToken sub;
            if (key == 2) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressItemTO()), b);
                }
                list = a.nodes?.ToList();
                if (list == null) {
                    list = new System.Collections.Generic.List<com.torvinex.wolf.model.WarNodeTO>();
                }
                read = b.FieldNumber;
                // The do/while reads every consecutive field 2 entry in one pass.
                // TryReadFieldHeader advances only when the next header has the same field number.
                // If other fields come in between, control returns to the outer loop, and a later
                // field 2 enters this block again.
                do {
                    System.Collections.Generic.List<com.torvinex.wolf.model.WarNodeTO> __target = list;
                    // Each element is length-prefixed, and the StartSubItem/EndSubItem pair bounds
                    // the nested read. This is what makes the inner ReadFieldHeader return 0 at
                    // the end of the element instead of running into the parent's fields.
                    sub = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Passing null makes every node a fresh instance rather than merging into an
                    // earlier one.
                    com.torvinex.wolf.model.WarNodeTO node = Read((com.torvinex.wolf.model.WarNodeTO) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(sub, b);
                    __target.Add(node);
                } while (b.TryReadFieldHeader(read));
                if (list != null) a.nodes = list.ToArray();
                continue;
            }
            if (key == 3) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressItemTO()), b);
                }
                System.Collections.Generic.List<com.torvinex.wolf.model.WarPlayerProgressTO> list2 = a.playerProgress?.ToList();
                if (list2 == null) {
                    list2 = new System.Collections.Generic.List<com.torvinex.wolf.model.WarPlayerProgressTO>();
                }
                read = b.FieldNumber;
                do {
                    System.Collections.Generic.List<com.torvinex.wolf.model.WarPlayerProgressTO> __target = list2;
                    sub = ProtoBuf.ProtoReader.StartSubItem(b);
                    com.torvinex.wolf.model.WarPlayerProgressTO progress = Read((com.torvinex.wolf.model.WarPlayerProgressTO) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(sub, b);
                    __target.Add(progress);
                } while (b.TryReadFieldHeader(read));
                if (list2 != null) a.playerProgress = list2.ToArray();
                continue;
            }
            if (key == 4) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressItemTO()), b);
                }
                com.torvinex.wolf.model.WarProgressItemTO obj = a;
                com.torvinex.wolf.model.AllianceTO val = a.alliance;
                sub = ProtoBuf.ProtoReader.StartSubItem(b);
                // Unlike the list elements, the existing alliance is passed in, so a repeated
                // field 4 merges into the same object. The result is assigned only when it is
                // non-null, which leaves a prior value in place otherwise.
                com.torvinex.wolf.model.AllianceTO val2 = Read(val, b);
                ProtoBuf.ProtoReader.EndSubItem(sub, b);
                if (val2 != null) {
                    obj.alliance = val2;
                }
                continue;
            }
            if (key == 5) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressItemTO()), b);
                }
                // Scalars simply overwrite, so if a field appears more than once the last value
                // read wins.
                a.points = b.ReadInt32();
                continue;
            }
            if (key == 6) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressItemTO()), b);
                }
                a.lastScoreChangeTS = b.ReadInt64();
                continue;
            }
            if (key == 7) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressItemTO()), b);
                }
                a.forfeited = b.ReadBoolean();
                continue;
            }
            if ((object) a == null) {
                ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressItemTO()), b);
            }
            // Fields this model does not know are stored on the object. The matching Write emits
            // them again through AppendExtensionData, so they survive a read/write round trip.
            b.SkipField();
        }
        // A message with no fields at all still produces an object, so this method never returns
        // null.
        if ((object) a == null) {
            ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressItemTO()), b);
        }
        return a;
    }
    /// <summary>
    /// Writes the item list as field 1 and the contest id as field 2, then any retained unknown
    /// fields.
    /// </summary>
    private static void Write(com.torvinex.wolf.model.WarProgressTO a, ProtoBuf.ProtoWriter b) {
        // Only the exact type is accepted; a subclass instance throws rather than being written
        // without its extra members.
        if (((object) a).GetType() != typeof(com.torvinex.wolf.model.WarProgressTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.model.WarProgressTO), ((object) a).GetType());
        }
        System.Collections.Generic.List<com.torvinex.wolf.model.WarProgressItemTO> warProgressItems = a.warProgressItems?.ToList();
        if (warProgressItems != null) {
            System.Collections.Generic.List<com.torvinex.wolf.model.WarProgressItemTO> list = warProgressItems;
            // Each item becomes its own field 1 entry. A null list and an empty list both write
            // nothing, so after a round trip they cannot be told apart.
            foreach (com.torvinex.wolf.model.WarProgressItemTO item in list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken sub = ProtoBuf.ProtoWriter.StartSubItem(item, b);
                Write(item, b);
                ProtoBuf.ProtoWriter.EndSubItem(sub, b);
            }
        }
        string associatedContestId = a.associatedContestId;
        // Null and empty strings are both omitted, so neither is distinguishable from an absent
        // field when read back.
        if (associatedContestId != null && associatedContestId != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(associatedContestId, b);
        }
        // Unknown fields captured on read are written after the known ones.
    }
    /// <summary>
    /// Inverse of the Write above; a null a is replaced by a new instance, and a non-null a has
    /// fields merged into it.
    /// </summary>
    private static com.torvinex.wolf.model.WarProgressTO Read(com.torvinex.wolf.model.WarProgressTO a, ProtoBuf.ProtoReader b) {
        int key;
        while ((key = b.ReadFieldHeader()) > 0) {
            if (key == 1) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressTO()), b);
                }
                System.Collections.Generic.List<com.torvinex.wolf.model.WarProgressItemTO> list = a.warProgressItems?.ToList();
                if (list == null) {
                    list = new System.Collections.Generic.List<com.torvinex.wolf.model.WarProgressItemTO>();
                }
                int read = b.FieldNumber;
                do {
                    System.Collections.Generic.List<com.torvinex.wolf.model.WarProgressItemTO> __target = list;
                    ProtoBuf.SubItemToken sub = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Each element is read into a new instance, so items never share state.
                    com.torvinex.wolf.model.WarProgressItemTO item = Read((com.torvinex.wolf.model.WarProgressItemTO) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(sub, b);
                    __target.Add(item);
                } while (b.TryReadFieldHeader(read));
                if (list != null) a.warProgressItems = list.ToArray();
                continue;
            }
            if (key == 2) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressTO()), b);
                }
                com.torvinex.wolf.model.WarProgressTO obj = a;
                string text = b.ReadString();
                // The value is assigned only when ReadString returns non-null; otherwise the
                // existing contest id is kept.
                if (text != null) {
                    obj.associatedContestId = text;
                }
                continue;
            }
            if ((object) a == null) {
                ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressTO()), b);
            }
            b.SkipField();
        }
        if ((object) a == null) {
            ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.model.WarProgressTO()), b);
        }
        return a;
    }
    /// <summary>
    /// Writes the stories as field 1 and the version as field 100; these numbers are part of the
    /// stored format.
    /// </summary>
    private static void Write(com.torvinex.wolf.newsconfig.NewsConfigTO a, ProtoBuf.ProtoWriter b) {
        if (((object) a).GetType() != typeof(com.torvinex.wolf.newsconfig.NewsConfigTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.newsconfig.NewsConfigTO), ((object) a).GetType());
        }
        System.Collections.Generic.List<com.torvinex.wolf.newsconfig.NewsFeedStoryTO> stories = a.stories?.ToList();
        if (stories != null) {
            System.Collections.Generic.List<com.torvinex.wolf.newsconfig.NewsFeedStoryTO> list = stories;
#if SERIALIZER_011_SHAPES // no piece reads or writes NewsFeedStoryTO
            foreach (com.torvinex.wolf.newsconfig.NewsFeedStoryTO item in list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken sub = ProtoBuf.ProtoWriter.StartSubItem(item, b);
                Write(item, b);
                ProtoBuf.ProtoWriter.EndSubItem(sub, b);
            }
#endif
        }
        string version = a.version;
        if (version != null && version != "") {
            // The version sits at field 100, well apart from the story list; Read looks for the
            // same number.
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(version, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
    }
    /// <summary>
    /// Mirror of the NewsConfigTO Write: field 1 stories, field 100 version, everything else kept
    /// as extension data.
    /// </summary>
    private static com.torvinex.wolf.newsconfig.NewsConfigTO Read(com.torvinex.wolf.newsconfig.NewsConfigTO a, ProtoBuf.ProtoReader b) {
        int key;
        while ((key = b.ReadFieldHeader()) > 0) {
            if (key == 1) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsConfigTO()), b);
                }
#if SERIALIZER_011_SHAPES // no piece reads or writes NewsFeedStoryTO
                System.Collections.Generic.List<com.torvinex.wolf.newsconfig.NewsFeedStoryTO> list = a.stories?.ToList();
                if (list == null) {
                    list = new System.Collections.Generic.List<com.torvinex.wolf.newsconfig.NewsFeedStoryTO>();
                }
                int read = b.FieldNumber;
                do {
                    System.Collections.Generic.List<com.torvinex.wolf.newsconfig.NewsFeedStoryTO> __target = list;
                    ProtoBuf.SubItemToken sub = ProtoBuf.ProtoReader.StartSubItem(b);
                    com.torvinex.wolf.newsconfig.NewsFeedStoryTO story = Read((com.torvinex.wolf.newsconfig.NewsFeedStoryTO) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(sub, b);
                    __target.Add(story);
                } while (b.TryReadFieldHeader(read));
                if (list != null) a.stories = list.ToArray();
#else
                b.SkipField();
#endif
                continue;
            }
            // Must stay equal to the field number used for version in Write.
            if (key == 100) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsConfigTO()), b);
                }
                com.torvinex.wolf.newsconfig.NewsConfigTO obj = a;
                string text = b.ReadString();
                if (text != null) {
                    obj.version = text;
                }
                continue;
            }
            if ((object) a == null) {
                ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsConfigTO()), b);
            }
            b.AppendExtensionData((ProtoBuf.IExtensible) a);
        }
        if ((object) a == null) {
            ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsConfigTO()), b);
        }
        return a;
    }
    /// <summary>
    /// Writes the localized texts as fields 1 to 6, the enabled flag as 7, actions as 9 and image
    /// links as 20 and 21.
    /// </summary>
    private static void Write(com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO a, ProtoBuf.ProtoWriter b) {
        if (((object) a).GetType() != typeof(com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO), ((object) a).GetType());
        }
        string languageCode = a.languageCode;
        if (languageCode != null && languageCode != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(languageCode, b);
        }
        string inheritLanguageCode = a.inheritLanguageCode;
        if (inheritLanguageCode != null && inheritLanguageCode != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(inheritLanguageCode, b);
        }
        string headerText = a.headerText;
        if (headerText != null && headerText != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(headerText, b);
        }
        string bodyText = a.bodyText;
        if (bodyText != null && bodyText != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(bodyText, b);
        }
        string thumbnailText = a.thumbnailText;
        if (thumbnailText != null && thumbnailText != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(thumbnailText, b);
        }
        string callToActionButtonText = a.callToActionButtonText;
        if (callToActionButtonText != null && callToActionButtonText != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(callToActionButtonText, b);
        }
        bool enabled = a.enabled;
        // Only true is written. A stored false and a missing field both read back as whatever
        // enabled holds by default.
        if (enabled) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(enabled, b);
        }
        System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO> ctaActions = a.ctaActions?.ToList();
        if (ctaActions != null) {
            System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO> list = ctaActions;
            foreach (com.torvinex.wolf.config.BaseActionTO item in list) {
                // Each call-to-action action is written as its own length-prefixed field 9 entry.
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken sub = ProtoBuf.ProtoWriter.StartSubItem(item, b);
                Write(item, b);
                ProtoBuf.ProtoWriter.EndSubItem(sub, b);
            }
        }
        string storyImageUrl = a.storyImageUrl;
        if (storyImageUrl != null && storyImageUrl != "") {
            // Image links use fields 20 and 21. Read expects these exact numbers, so they must not
            // be reused for other members.
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(storyImageUrl, b);
        }
        string thumbnailImageUrl = a.thumbnailImageUrl;
        if (thumbnailImageUrl != null && thumbnailImageUrl != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(thumbnailImageUrl, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) a, b);
    }
    /// <summary>
    /// Mirror of the story item Write. Field 8 and any number not handled here fall through to
    /// extension data.
    /// </summary>
    private static com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO Read(com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO a, ProtoBuf.ProtoReader b) {
        int key;
        while ((key = b.ReadFieldHeader()) > 0) {
            if (key == 1) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO obj = a;
                string text = b.ReadString();
                if (text != null) {
                    obj.languageCode = text;
                }
                continue;
            }
            if (key == 2) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO obj2 = a;
                string text2 = b.ReadString();
                if (text2 != null) {
                    obj2.inheritLanguageCode = text2;
                }
                continue;
            }
            if (key == 3) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO obj3 = a;
                string text3 = b.ReadString();
                if (text3 != null) {
                    obj3.headerText = text3;
                }
                continue;
            }
            if (key == 4) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO obj4 = a;
                string text4 = b.ReadString();
                if (text4 != null) {
                    obj4.bodyText = text4;
                }
                continue;
            }
            if (key == 5) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO obj5 = a;
                string text5 = b.ReadString();
                if (text5 != null) {
                    obj5.thumbnailText = text5;
                }
                continue;
            }
            if (key == 6) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO obj6 = a;
                string text6 = b.ReadString();
                if (text6 != null) {
                    obj6.callToActionButtonText = text6;
                }
                continue;
            }
            if (key == 7) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                // A repeated field 7 overwrites, so the last flag read wins.
                a.enabled = b.ReadBoolean();
                continue;
            }
            if (key == 9) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO> list = a.ctaActions?.ToList();
                if (list == null) {
                    list = new System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO>();
                }
                int read = b.FieldNumber;
                // Same consecutive-field loop as the other lists: adjacent field 9 entries are
                // read in one pass.
                do {
                    System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO> __target = list;
                    ProtoBuf.SubItemToken sub = ProtoBuf.ProtoReader.StartSubItem(b);
                    com.torvinex.wolf.config.BaseActionTO action = Read((com.torvinex.wolf.config.BaseActionTO) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(sub, b);
                    __target.Add(action);
                } while (b.TryReadFieldHeader(read));
                if (list != null) a.ctaActions = list.ToArray();
                continue;
            }
            if (key == 20) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO obj7 = a;
                string text7 = b.ReadString();
                if (text7 != null) {
                    obj7.storyImageUrl = text7;
                }
                continue;
            }
            if (key == 21) {
                if ((object) a == null) {
                    ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
                }
                com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO obj8 = a;
                string text8 = b.ReadString();
                if (text8 != null) {
                    obj8.thumbnailImageUrl = text8;
                }
                continue;
            }
            if ((object) a == null) {
                ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
            }
            b.AppendExtensionData((ProtoBuf.IExtensible) a);
        }
        if ((object) a == null) {
            ProtoBuf.ProtoReader.NoteObject((object) (a = new com.torvinex.wolf.newsconfig.NewsFeedStoryItemTO()), b);
        }
        return a;
    }
    /// <summary>
    /// Writes the status as its own field 1 varint. The wire values run 1 to 6 in the order None,
    /// New, Daily, Weekly, Monthly, Seasonal; for example, Daily is written as 3. Any other enum
    /// value throws instead of writing an unmapped number.
    /// </summary>
    private static void Write(com.torvinex.wolf.newsconfig.NewsFeedStoryStatus a, ProtoBuf.ProtoWriter b) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        if (a == com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Draft) {
            ProtoBuf.ProtoWriter.WriteInt32(1, b);
        } else if (a == com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Preview) {
            ProtoBuf.ProtoWriter.WriteInt32(2, b);
        } else if (a == com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Live) {
            ProtoBuf.ProtoWriter.WriteInt32(3, b);
        } else if (a == com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Stopped) {
            ProtoBuf.ProtoWriter.WriteInt32(4, b);
        } else if (a == com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Trashed) {
            ProtoBuf.ProtoWriter.WriteInt32(5, b);
        } else if (a == com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Hidden) {
            ProtoBuf.ProtoWriter.WriteInt32(6, b);
        } else {
            ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
        }
    }
    /// <summary>
    /// Inverse of the mapping in Write. Only 1 to 6 are accepted, so 0 or any larger number throws
    /// rather than yielding a default status.
    /// </summary>
    private static com.torvinex.wolf.newsconfig.NewsFeedStoryStatus Read(com.torvinex.wolf.newsconfig.NewsFeedStoryStatus a, ProtoBuf.ProtoReader b) {
        com.torvinex.wolf.newsconfig.NewsFeedStoryStatus result = default(com.torvinex.wolf.newsconfig.NewsFeedStoryStatus);
        // The value is read as a 32-bit varint, matching the WriteInt32 calls on the write side.
        int num = b.ReadInt32();
        if (num == 1) {
            result = com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Draft;
        } else if (num == 2) {
            result = com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Preview;
        } else if (num == 3) {
            result = com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Live;
        } else if (num == 4) {
            result = com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Stopped;
        } else if (num == 5) {
            result = com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Trashed;
        } else if (num == 6) {
            result = com.torvinex.wolf.newsconfig.NewsFeedStoryStatus.Hidden;
        } else {
            b.ThrowEnumException(typeof(com.torvinex.wolf.newsconfig.NewsFeedStoryStatus), num);
        }
        // Reached only for a mapped value, since every other number throws above.
        return result;
    }
}
