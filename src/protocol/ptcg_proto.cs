#pragma warning disable CS1591, CS0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace protocol {
  #region Messages
  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"SkinBuyRequest")]
  public partial class SkinBuyRequest : ProtoBuf.IExtensible {
    /// <summary>
    /// The parameterless constructor gives the serializer an empty instance to fill from the
    /// stream. Because the class is partial, other declarations of SkinBuyRequest can add members
    /// to it.
    /// </summary>
    public SkinBuyRequest() {}
    /// <summary>
    /// Starts at 0, which is also the declared default. A message without field 1 reads back as 0,
    /// and a skinId of 0 is left off the wire, so 0 and "not sent" look the same.
    /// </summary>
    private int _skinId;
    /// <summary>
    /// TwosComplement writes the int as a plain varint under field 1. For example, skinId 300
    /// becomes tag byte 0x08 followed by 0xAC 0x02. A negative value takes ten bytes.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"skinId")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skinId {
      get { return _skinId; }
      set {
        _skinId = value;
      }
    }

    /// <summary>
    /// The enum travels as its integer value under field 2.
    /// </summary>
    private SHOP_TYPE _shopType;
    /// <summary>
    /// When shopType equals SHOP_NORMAL, the field is not written. On reading, an absent field 2
    /// leaves _shopType at the value it held after construction.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"shopType")]
    [global::System.ComponentModel.DefaultValueAttribute(SHOP_TYPE.SHOP_NORMAL)]
    public SHOP_TYPE shopType {
      get { return _shopType; }
      set {
        _shopType = value;
      }
    }

    #region Extensions
    /// <summary>
    /// Holds fields that the reader did not recognise, so they are written out again if this same
    /// instance is re-serialized. It stays null until the serializer asks for it with
    /// createIfMissing set.
    /// </summary>
    ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so code can only reach it through an
    /// IExtensible reference. With createIfMissing false it can return null when no unknown fields
    /// were stored.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      // Passing the field by ref lets the helper create the object and store it in this instance
      // on first use.
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"SkinBuyResponse")]
  public partial class SkinBuyResponse : ProtoBuf.IExtensible {
    /// <summary>
    /// Carries a single nested message and no scalar fields.
    /// </summary>
    public SkinBuyResponse() {}
    /// <summary>
    /// Stays null unless it is set or field 2 arrives. A reply without that field leaves it null,
    /// so readers must check before use.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    /// <summary>
    /// DataFormat.Default writes the nested message length-delimited under field 2. This message
    /// has no field 1. Fields are identified by their numbers, not by the order they are declared
    /// in.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonUpdate")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate {
      get { return _commonUpdate; }
      set {
        _commonUpdate = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalDrawRequest")]
  public partial class MedalDrawRequest : ProtoBuf.IExtensible {
    /// <summary>
    /// Holds one int under field 1; a request with id 0 is encoded as an empty message.
    /// </summary>
    public MedalDrawRequest() {}
    private int _id;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id {
      get { return _id; }
      set {
        _id = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalDrawResponse")]
  public partial class MedalDrawResponse : ProtoBuf.IExtensible {
    public MedalDrawResponse() {}
    /// <summary>
    /// The list is read-only and created with the instance. The serializer adds decoded items to
    /// this existing list rather than replacing it, so reading into an instance that already holds
    /// items appends to them. An absent field reads as an empty list, never null.
    /// </summary>
    private readonly scg::List<CommonMedal> _medalListUpdate = new scg::List<CommonMedal>();
    /// <summary>
    /// A repeated field: each CommonMedal is written as its own length-delimited entry under tag 3,
    /// and an empty list writes nothing. IsRequired and DefaultValue do not apply to repeated
    /// members.
    /// </summary>
    [ProtoBuf.ProtoMember(3, DataFormat = ProtoBuf.DataFormat.Default, Name = @"medalListUpdate")]
    public scg::List<CommonMedal> medalListUpdate {
      get { return _medalListUpdate; }
    }

    /// <summary>
    /// Field 2 is declared after field 3, which has no effect on which bytes are matched to which
    /// member.
    /// </summary>
    private CommonUpdate _commonUpdate = null;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonUpdate")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate {
      get { return _commonUpdate; }
      set {
        _commonUpdate = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalBuyRequest")]
  public partial class MedalBuyRequest : ProtoBuf.IExtensible {
    /// <summary>
    /// Its layout, one int under field 1, is the same as MedalDrawRequest. Contract names are not
    /// written to the wire, so both produce identical bytes for the same id, and the receiver has
    /// to tell them apart by other means.
    /// </summary>
    public MedalBuyRequest() {}
    private int _id;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"id")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id {
      get { return _id; }
      set {
        _id = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalBuyResponse")]
  public partial class MedalBuyResponse : ProtoBuf.IExtensible {
    public MedalBuyResponse() {}
    /// <summary>
    /// Same numbers and element types as MedalDrawResponse (list at 3, CommonUpdate at 2), so the
    /// bytes of the two replies cannot be told apart.
    /// </summary>
    private readonly scg::List<CommonMedal> _medalListUpdate = new scg::List<CommonMedal>();
    [ProtoBuf.ProtoMember(3, DataFormat = ProtoBuf.DataFormat.Default, Name = @"medalListUpdate")]
    public scg::List<CommonMedal> medalListUpdate {
      get { return _medalListUpdate; }
    }

    private CommonUpdate _commonUpdate = null;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonUpdate")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate {
      get { return _commonUpdate; }
      set {
        _commonUpdate = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalAdornListRequest")]
  public partial class MedalAdornListRequest : ProtoBuf.IExtensible {
    public MedalAdornListRequest() {}
    /// <summary>
    /// heroId is field 1; a heroId of 0 is not sent.
    /// </summary>
    private int _heroId;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"heroId")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId {
      get { return _heroId; }
      set {
        _heroId = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalAdornListResponse")]
  public partial class MedalAdornListResponse : ProtoBuf.IExtensible {
    public MedalAdornListResponse() {}
    /// <summary>
    /// In this message the adornment list is field 1. The buy, up, down and all-down replies put
    /// the same element type under field 3, 1, 2 and 2, so each reply must be decoded with its own
    /// class.
    /// </summary>
    private readonly scg::List<CommonMedalAdorn> _commonMedalAdornList = new scg::List<CommonMedalAdorn>();
    [ProtoBuf.ProtoMember(1, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalAdornList")]
    public scg::List<CommonMedalAdorn> commonMedalAdornList {
      get { return _commonMedalAdornList; }
    }

    /// <summary>
    /// A nested page message under field 2, null when the reply omits it.
    /// </summary>
    private CommonMedalPage _commonMedalPage = null;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalPage")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalPage commonMedalPage {
      get { return _commonMedalPage; }
      set {
        _commonMedalPage = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalAdornBuyRequest")]
  public partial class MedalAdornBuyRequest : ProtoBuf.IExtensible {
    public MedalAdornBuyRequest() {}
    /// <summary>
    /// adornId is field 1, and page is field 2. Zero in either is omitted and reads back as 0.
    /// </summary>
    private int _adornId;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"adornId")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int adornId {
      get { return _adornId; }
      set {
        _adornId = value;
      }
    }

    /// <summary>
    /// A page value of 0 is not written, so the receiver cannot tell page 0 from a request that
    /// gives no page.
    /// </summary>
    private int _page;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"page")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page {
      get { return _page; }
      set {
        _page = value;
      }
    }

    /// <summary>
    /// itemType is field 3. A value of ITEM_TYPE.NONE is not written.
    /// </summary>
    private ITEM_TYPE _itemType;
    [ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"itemType")]
    [global::System.ComponentModel.DefaultValueAttribute(ITEM_TYPE.NONE)]
    public ITEM_TYPE itemType {
      get { return _itemType; }
      set {
        _itemType = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalAdornBuyResponse")]
  public partial class MedalAdornBuyResponse : ProtoBuf.IExtensible {
    public MedalAdornBuyResponse() {}
    /// <summary>
    /// This list is field 3, with commonUpdate at 2 and no field 1. The layout differs from
    /// MedalAdornListResponse even though the element type is the same.
    /// </summary>
    private readonly scg::List<CommonMedalAdorn> _commonMedalAdornList = new scg::List<CommonMedalAdorn>();
    [ProtoBuf.ProtoMember(3, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalAdornList")]
    public scg::List<CommonMedalAdorn> commonMedalAdornList {
      get { return _commonMedalAdornList; }
    }

    private CommonUpdate _commonUpdate = null;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonUpdate")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate {
      get { return _commonUpdate; }
      set {
        _commonUpdate = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalUpRequest")]
  public partial class MedalUpRequest : ProtoBuf.IExtensible {
    public MedalUpRequest() {}
    /// <summary>
    /// MedalUpRequest shares fields 1 and 2 with MedalDownRequest and adds medalId as field 3.
    /// </summary>
    private int _adornId;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"adornId")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int adornId {
      get { return _adornId; }
      set {
        _adornId = value;
      }
    }

    private int _page;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"page")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page {
      get { return _page; }
      set {
        _page = value;
      }
    }

    /// <summary>
    /// If these bytes are read as a MedalDownRequest, field 3 is unknown there and ends up in that
    /// instance's extension object instead of being lost.
    /// </summary>
    private int _medalId;
    [ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"medalId")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int medalId {
      get { return _medalId; }
      set {
        _medalId = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalUpResponse")]
  public partial class MedalUpResponse : ProtoBuf.IExtensible {
    public MedalUpResponse() {}
    /// <summary>
    /// This reply holds only the adornment list under field 1, with no CommonUpdate.
    /// </summary>
    private readonly scg::List<CommonMedalAdorn> _commonMedalAdornList = new scg::List<CommonMedalAdorn>();
    [ProtoBuf.ProtoMember(1, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalAdornList")]
    public scg::List<CommonMedalAdorn> commonMedalAdornList {
      get { return _commonMedalAdornList; }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalDownRequest")]
  public partial class MedalDownRequest : ProtoBuf.IExtensible {
    public MedalDownRequest() {}
    /// <summary>
    /// adornId is field 1 and page is field 2, the same numbers used by MedalUpRequest and
    /// MedalAdornBuyRequest.
    /// </summary>
    private int _adornId;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"adornId")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int adornId {
      get { return _adornId; }
      set {
        _adornId = value;
      }
    }

    private int _page;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"page")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page {
      get { return _page; }
      set {
        _page = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalDownResponse")]
  public partial class MedalDownResponse : ProtoBuf.IExtensible {
    public MedalDownResponse() {}
    /// <summary>
    /// The page message is field 1 and the adornment list is field 2. This is the reverse of
    /// MedalAdornListResponse, which uses 1 for the list and 2 for the page.
    /// </summary>
    private CommonMedalPage _commonMedalPage = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalPage")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalPage commonMedalPage {
      get { return _commonMedalPage; }
      set {
        _commonMedalPage = value;
      }
    }

    private readonly scg::List<CommonMedalAdorn> _commonMedalAdornList = new scg::List<CommonMedalAdorn>();
    [ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalAdornList")]
    public scg::List<CommonMedalAdorn> commonMedalAdornList {
      get { return _commonMedalAdornList; }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalOpenPageRequest")]
  public partial class MedalOpenPageRequest : ProtoBuf.IExtensible {
    public MedalOpenPageRequest() {}
    /// <summary>
    /// itemType is field 1 here and heroId is field 2, while MedalAdornListRequest puts heroId at
    /// 1. The same hero id therefore encodes differently in the two requests.
    /// </summary>
    private ITEM_TYPE _itemType;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"itemType")]
    [global::System.ComponentModel.DefaultValueAttribute(ITEM_TYPE.NONE)]
    public ITEM_TYPE itemType {
      get { return _itemType; }
      set {
        _itemType = value;
      }
    }

    /// <summary>
    /// A heroId of 0 is omitted; a request with itemType NONE and heroId 0 serializes to zero
    /// bytes.
    /// </summary>
    private int _heroId;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"heroId")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId {
      get { return _heroId; }
      set {
        _heroId = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalOpenPageResponse")]
  public partial class MedalOpenPageResponse : ProtoBuf.IExtensible {
    public MedalOpenPageResponse() {}
    /// <summary>
    /// Declared first but numbered 6. The reply uses fields 2 to 6 and has no field 1.
    /// </summary>
    private readonly scg::List<CommonHero> _heroListUpdate = new scg::List<CommonHero>();
    [ProtoBuf.ProtoMember(6, DataFormat = ProtoBuf.DataFormat.Default, Name = @"heroListUpdate")]
    public scg::List<CommonHero> heroListUpdate {
      get { return _heroListUpdate; }
    }

    private CommonUpdate _commonUpdate = null;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonUpdate")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate {
      get { return _commonUpdate; }
      set {
        _commonUpdate = value;
      }
    }

    /// <summary>
    /// A nested user message under field 3. It is null when absent, like the other nested members
    /// here.
    /// </summary>
    private CommonMedalUser _commonMedalUser = null;
    [ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalUser")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalUser commonMedalUser {
      get { return _commonMedalUser; }
      set {
        _commonMedalUser = value;
      }
    }

    /// <summary>
    /// The page message is field 4 in this reply, while other replies use 1 or 2 for it.
    /// </summary>
    private CommonMedalPage _commonMedalPage = null;
    [ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalPage")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalPage commonMedalPage {
      get { return _commonMedalPage; }
      set {
        _commonMedalPage = value;
      }
    }

    /// <summary>
    /// The repeated adornment list is field 5. Items decoded from the stream are appended to the
    /// list created with the instance.
    /// </summary>
    private readonly scg::List<CommonMedalAdorn> _commonMedalAdornList = new scg::List<CommonMedalAdorn>();
    [ProtoBuf.ProtoMember(5, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalAdornList")]
    public scg::List<CommonMedalAdorn> commonMedalAdornList {
      get { return _commonMedalAdornList; }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalSelPageRequest")]
  public partial class MedalSelPageRequest : ProtoBuf.IExtensible {
    public MedalSelPageRequest() {}
    /// <summary>
    /// page is field 1. Selecting page 0 produces an empty message.
    /// </summary>
    private int _page;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"page")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page {
      get { return _page; }
      set {
        _page = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalSelPageResponse")]
  public partial class MedalSelPageResponse : ProtoBuf.IExtensible {
    public MedalSelPageResponse() {}
    /// <summary>
    /// The only content is the user message under field 1. A reply without it leaves the property
    /// null.
    /// </summary>
    private CommonMedalUser _commonMedalUser = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalUser")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalUser commonMedalUser {
      get { return _commonMedalUser; }
      set {
        _commonMedalUser = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalPageSetNameRequest")]
  public partial class MedalPageSetNameRequest : ProtoBuf.IExtensible {
    public MedalPageSetNameRequest() {}
    /// <summary>
    /// page is field 1 and name is field 2.
    /// </summary>
    private int _page;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"page")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page {
      get { return _page; }
      set {
        _page = value;
      }
    }

    /// <summary>
    /// Initialised to "" to match the declared default. An empty name is not sent, and an absent
    /// field reads back as "" rather than null. A string is written as UTF-8 with a length prefix:
    /// name "ab" becomes 0x12 0x02 followed by the two bytes.
    /// </summary>
    private string _name = "";
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"name")]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name {
      get { return _name; }
      set {
        _name = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalPageSetNameResponse")]
  public partial class MedalPageSetNameResponse : ProtoBuf.IExtensible {
    public MedalPageSetNameResponse() {}
    private CommonMedalPage _commonMedalPage = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalPage")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalPage commonMedalPage {
      get { return _commonMedalPage; }
      set {
        _commonMedalPage = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalSkillActiveRequest")]
  public partial class MedalSkillActiveRequest : ProtoBuf.IExtensible {
    public MedalSkillActiveRequest() {}
    /// <summary>
    /// page is field 1 and medalskillId is field 2. Both are omitted when 0.
    /// </summary>
    private int _page;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"page")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page {
      get { return _page; }
      set {
        _page = value;
      }
    }

    private int _medalskillId;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"medalskillId")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int medalskillId {
      get { return _medalskillId; }
      set {
        _medalskillId = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalSkillActiveResponse")]
  public partial class MedalSkillActiveResponse : ProtoBuf.IExtensible {
    public MedalSkillActiveResponse() {}
    /// <summary>
    /// The page message is field 2 and CommonUpdate is field 3. This reply has no field 1.
    /// </summary>
    private CommonMedalPage _commonMedalPage = null;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalPage")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalPage commonMedalPage {
      get { return _commonMedalPage; }
      set {
        _commonMedalPage = value;
      }
    }

    private CommonUpdate _commonUpdate = null;
    [ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonUpdate")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonUpdate commonUpdate {
      get { return _commonUpdate; }
      set {
        _commonUpdate = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalSkillEquipRequest")]
  public partial class MedalSkillEquipRequest : ProtoBuf.IExtensible {
    public MedalSkillEquipRequest() {}
    /// <summary>
    /// MedalSkillEquipRequest repeats the MedalSkillActiveRequest layout for fields 1 and 2 and
    /// adds a position under field 3.
    /// </summary>
    private int _page;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"page")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page {
      get { return _page; }
      set {
        _page = value;
      }
    }

    private int _medalskillId;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"medalskillId")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int medalskillId {
      get { return _medalskillId; }
      set {
        _medalskillId = value;
      }
    }

    /// <summary>
    /// Position 0 is not written, so a receiver sees the same thing for position 0 and for no
    /// position given.
    /// </summary>
    private int _medalSkillPos;
    [ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"medalSkillPos")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int medalSkillPos {
      get { return _medalSkillPos; }
      set {
        _medalSkillPos = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalSkillEquipResponse")]
  public partial class MedalSkillEquipResponse : ProtoBuf.IExtensible {
    public MedalSkillEquipResponse() {}
    /// <summary>
    /// Only the page message, under field 2. An empty reply leaves it null.
    /// </summary>
    private CommonMedalPage _commonMedalPage = null;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalPage")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalPage commonMedalPage {
      get { return _commonMedalPage; }
      set {
        _commonMedalPage = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalAllDownRequest")]
  public partial class MedalAllDownRequest : ProtoBuf.IExtensible {
    public MedalAllDownRequest() {}
    /// <summary>
    /// page is field 2 here, while MedalSelPageRequest carries page as field 1. Page 3 encodes as
    /// 0x10 0x03 in this message and as 0x08 0x03 there. A reader for either type files the other's
    /// page as an unknown field.
    /// </summary>
    private int _page;
    [ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = ProtoBuf.DataFormat.TwosComplement, Name = @"page")]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page {
      get { return _page; }
      set {
        _page = value;
      }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MedalAllDownResponse")]
  public partial class MedalAllDownResponse : ProtoBuf.IExtensible {
    public MedalAllDownResponse() {}
    /// <summary>
    /// Same layout as MedalDownResponse: the page message at 1 and the adornment list at 2.
    /// </summary>
    private CommonMedalPage _commonMedalPage = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalPage")]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonMedalPage commonMedalPage {
      get { return _commonMedalPage; }
      set {
        _commonMedalPage = value;
      }
    }

    /// <summary>
    /// The list is read-only, never null, and appended to when the instance is read. An empty list
    /// puts nothing on the wire.
    /// </summary>
    private readonly scg::List<CommonMedalAdorn> _commonMedalAdornList = new scg::List<CommonMedalAdorn>();
    [ProtoBuf.ProtoMember(2, DataFormat = ProtoBuf.DataFormat.Default, Name = @"commonMedalAdornList")]
    public scg::List<CommonMedalAdorn> commonMedalAdornList {
      get { return _commonMedalAdornList; }
    }

    #region Extensions
    ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    #endregion
  }

  #endregion

}

#endregion Designer generated code
