/*
 * Defines protobuf-net message contracts for a payment status reply, an order settlement request
 * and reply, a cart checkout exchange with PayPal or Paysafe parameters, and a karaoke list
 * request. Each class maps its properties to numbered wire tags through ProtoMember attributes.
 * Required members use plain backing fields. Optional scalars keep a nullable (or null-able
 * string) backing field, paired with a Specified flag and ShouldSerialize/Reset hooks, so only
 * values actually set are written. Messages nest: the checkout request carries GPaypalParameter or
 * GPaysafeParameter, the latter carries a GAddress, and the checkout response carries
 * GPaypalInformation; enums sit inside small wrapper classes. Every class implements IExtensible,
 * and instances share no state with each other.
 */
namespace com.cyrodor.galaxie.api.proto {
  /// <summary>
  /// Reply with a required status and an optional order number. The contract Name sets the message
  /// name protobuf-net uses for this type; here it matches the class name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCurrentPaymentTransactionStatusResponse")]
  public class GetCurrentPaymentTransactionStatusResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Not nullable, so a fresh instance reports PENDING (0). Because the member is required, that
    /// value is still written to the wire rather than skipped as a default.
    /// </summary>
    private CurrentPaymentTransactionStatus.Enum _status;
    /// <summary>
    /// TwosComplement writes the enum's numeric value as a plain varint, so PAID goes out as the
    /// number 1 under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CurrentPaymentTransactionStatus.Enum status {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Null means the field is unset. An empty string is a set value and is written as a
    /// zero-length field, so the two cases differ on the wire.
    /// </summary>
    private string _orderNumber;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"orderNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string orderNumber {
      // The getter maps null to "", so reading orderNumber cannot tell unset from empty; use
      // orderNumberSpecified to tell them apart.
      get { return _orderNumber ?? ""; }
      set { _orderNumber = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this flag out of XML output and designer property grids,
    /// so it acts only through code and the protobuf hooks below.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderNumberSpecified {
      get { return this._orderNumber != null; }
      // The assignment runs only when the flag would actually change. Trace: unset, set true gives
      // true == true, so the field becomes the getter's "" and an empty string will now be
      // written. Set, set false gives false == false, so the field becomes null. Setting true
      // while already set, or false while already unset, leaves the field alone.
      set { if (value == (this._orderNumber == null)) this._orderNumber = value ? this.orderNumber : (string)null; }
    }
    /// <summary>
    /// protobuf-net looks for ShouldSerialize plus the member name; while the backing field is null
    /// this returns false and tag 2 is left out entirely.
    /// </summary>
    private bool ShouldSerializeorderNumber() { return orderNumberSpecified; }
    /// <summary>
    /// Clearing through the flag sets the field back to null, the unset state, rather than storing
    /// "".
    /// </summary>
    private void ResetorderNumber() { orderNumberSpecified = false; }

    /// <summary>
    /// Starts null. It holds wire fields that match no member of this class.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject, which creates the store through the ref field
    /// only when createIfMissing is true. This lets unrecognised fields read in one message be
    /// written back out on re-serialisation.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no fields of its own. It exists so the enum below is named
  /// CurrentPaymentTransactionStatus.Enum, and like every other contract it keeps unknown fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CurrentPaymentTransactionStatus")]
  public class CurrentPaymentTransactionStatus : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Each ProtoEnum Value fixes the number sent on the wire for that name. Here wire and C#
    /// values are equal, so renumbering either side changes what peers receive. PENDING is 0 and is
    /// what a default-constructed status holds.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      [global::ProtoBuf.ProtoEnum(Name=@"PENDING", Value=0)] PENDING = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"PAID", Value=1)] PAID = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"ERROR", Value=2)] ERROR = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"READY", Value=3)] READY = 3
    }
    
  }

  /// <summary>
  /// Settlement request for a time range in epoch milliseconds plus a currency code. All three
  /// members are required, so none has a Specified flag or ShouldSerialize hook.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SettleOrdersRequest")]
  public class SettleOrdersRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A long is needed because millisecond counts outgrow int quickly: one month is about 2.6
    /// billion ms, already past int.MaxValue of 2,147,483,647.
    /// </summary>
    private long _startDateEpochMillis;
    /// <summary>
    /// TwosComplement is a plain varint without zigzag, so a negative value (a moment before the
    /// epoch) costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startDateEpochMillis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long startDateEpochMillis {
      get { return _startDateEpochMillis; }
      set { _startDateEpochMillis = value; }
    }
    private long _endDateEpochMillis;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"endDateEpochMillis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endDateEpochMillis {
      get { return _endDateEpochMillis; }
      set { _endDateEpochMillis = value; }
    }
    /// <summary>
    /// A required string with no null fallback; unlike the optional strings in this file, the
    /// getter returns null if the property was never assigned.
    /// </summary>
    private string _currencyCode;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"currencyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string currencyCode {
      get { return _currencyCode; }
      set { _currencyCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply holding a single required text message under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SettleOrdersResponse")]
  public class SettleOrdersResponse : global::ProtoBuf.IExtensible {
    private string _message;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Checkout request for a session. payment_method picks a GPaymentMethod value, and the matching
  /// details travel in paypal_parameter or paysafe_parameter. These are independent optional
  /// fields, so this class allows either, both or neither to be filled.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartCheckoutRequest")]
  public class CartCheckoutRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// A nullable enum, so absence is null rather than some enum value.
    /// </summary>
    private GPaymentMethod.Enum? _payment_method;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"payment_method", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPaymentMethod.Enum payment_method {
      // When unset this reads as FREE, because default(GPaymentMethod.Enum) is 0 and 0 is FREE. An
      // unset method and an explicit FREE look the same through this getter.
      get { return _payment_method ?? default(GPaymentMethod.Enum); }
      set { _payment_method = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool payment_methodSpecified {
      get { return _payment_method != null; }
      // Setting the flag true on an unset field stores FREE explicitly, and tag 2 is then written
      // with value 0 instead of being omitted.
      set { if (value == (_payment_method == null)) _payment_method = value ? payment_method : (GPaymentMethod.Enum?)null; }
    }
    private bool ShouldSerializepayment_method() { return payment_methodSpecified; }
    private void Resetpayment_method() { payment_methodSpecified = false; }

    /// <summary>
    /// An optional sub-message. Null means absent, and DefaultValue(null) marks null as the
    /// default, so nothing is written for it. Assigning an object sends all of its set fields
    /// nested under tag 3.
    /// </summary>
    private GPaypalParameter _paypal_parameter = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"paypal_parameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaypalParameter paypal_parameter {
      get { return _paypal_parameter; }
      set { _paypal_parameter = value; }
    }
    /// <summary>
    /// An unset value reads as false, the same as an explicit false; only needs_dev_accessSpecified
    /// separates the two.
    /// </summary>
    private bool? _needs_dev_access;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"needs_dev_access", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool needs_dev_access {
      get { return _needs_dev_access ?? default(bool); }
      set { _needs_dev_access = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool needs_dev_accessSpecified {
      get { return _needs_dev_access != null; }
      // Setting the flag true on an unset field stores false, which is then written under tag 4.
      set { if (value == (_needs_dev_access == null)) _needs_dev_access = value ? needs_dev_access : (bool?)null; }
    }
    private bool ShouldSerializeneeds_dev_access() { return needs_dev_accessSpecified; }
    private void Resetneeds_dev_access() { needs_dev_accessSpecified = false; }

    /// <summary>
    /// Same optional sub-message handling as paypal_parameter, under tag 5.
    /// </summary>
    private GPaysafeParameter _paysafe_parameter = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"paysafe_parameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaysafeParameter paysafe_parameter {
      get { return _paysafe_parameter; }
      set { _paysafe_parameter = value; }
    }
    /// <summary>
    /// Unset reads as 0. Setting amount_cents_bypassSpecified true on an unset field stores 0, so
    /// an explicit 0 and an absent value differ only by that flag. Negative values take ten bytes
    /// under TwosComplement.
    /// </summary>
    private int? _amount_cents_bypass;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"amount_cents_bypass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int amount_cents_bypass {
      get { return _amount_cents_bypass ?? default(int); }
      set { _amount_cents_bypass = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool amount_cents_bypassSpecified {
      get { return _amount_cents_bypass != null; }
      set { if (value == (_amount_cents_bypass == null)) _amount_cents_bypass = value ? amount_cents_bypass : (int?)null; }
    }
    private bool ShouldSerializeamount_cents_bypass() { return amount_cents_bypassSpecified; }
    private void Resetamount_cents_bypass() { amount_cents_bypassSpecified = false; }

    /// <summary>
    /// Unknown-field store for checkout requests, same as in the other contracts.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Card payment details: a required token plus an optional address and an optional name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPaysafeParameter")]
  public class GPaysafeParameter : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Declared first but carries tag 2. Tags, not declaration order, identify fields on the wire,
    /// so moving declarations is harmless but changing a number breaks compatibility with existing
    /// peers.
    /// </summary>
    private GAddress _address = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GAddress address {
      get { return _address; }
      set { _address = value; }
    }
    /// <summary>
    /// Tag 1 and required, so it has no Specified pair; the getter returns null until assigned.
    /// </summary>
    private string _card_payment_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"card_payment_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string card_payment_token {
      get { return _card_payment_token; }
      set { _card_payment_token = value; }
    }
    private string _name_on_card;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name_on_card", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name_on_card {
      // Returns "" when unset; check name_on_cardSpecified to learn whether a name was sent.
      get { return _name_on_card ?? ""; }
      set { _name_on_card = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool name_on_cardSpecified {
      get { return this._name_on_card != null; }
      set { if (value == (this._name_on_card == null)) this._name_on_card = value ? this.name_on_card : (string)null; }
    }
    private bool ShouldSerializename_on_card() { return name_on_cardSpecified; }
    private void Resetname_on_card() { name_on_cardSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Address whose five parts are all optional strings with the same Specified pattern. An instance
  /// with nothing set serialises to an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GAddress")]
  public class GAddress : global::ProtoBuf.IExtensible {
    private string _street;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"street", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string street {
      // Like the other getters here, returns "" for an unset part, so code joining the parts into
      // a line gets empty pieces rather than null.
      get { return _street ?? ""; }
      set { _street = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool streetSpecified {
      get { return this._street != null; }
      // For example, setting streetSpecified true on a new address stores "", and an empty street
      // field is then sent.
      set { if (value == (this._street == null)) this._street = value ? this.street : (string)null; }
    }
    private bool ShouldSerializestreet() { return streetSpecified; }
    private void Resetstreet() { streetSpecified = false; }

    private string _city;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"city", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string city {
      get { return _city ?? ""; }
      set { _city = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool citySpecified {
      get { return this._city != null; }
      set { if (value == (this._city == null)) this._city = value ? this.city : (string)null; }
    }
    private bool ShouldSerializecity() { return citySpecified; }
    private void Resetcity() { citySpecified = false; }

    private string _state;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string state {
      get { return _state ?? ""; }
      set { _state = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stateSpecified {
      get { return this._state != null; }
      set { if (value == (this._state == null)) this._state = value ? this.state : (string)null; }
    }
    private bool ShouldSerializestate() { return stateSpecified; }
    private void Resetstate() { stateSpecified = false; }

    private string _country;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string country {
      get { return _country ?? ""; }
      set { _country = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countrySpecified {
      get { return this._country != null; }
      set { if (value == (this._country == null)) this._country = value ? this.country : (string)null; }
    }
    private bool ShouldSerializecountry() { return countrySpecified; }
    private void Resetcountry() { countrySpecified = false; }

    /// <summary>
    /// Stored as a string, so leading zeros and letters are kept exactly as given.
    /// </summary>
    private string _zip;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"zip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string zip {
      get { return _zip ?? ""; }
      set { _zip = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zipSpecified {
      get { return this._zip != null; }
      // Setting zipSpecified false when a zip is present nulls it, and tag 5 is then no longer
      // written.
      set { if (value == (this._zip == null)) this._zip = value ? this.zip : (string)null; }
    }
    private bool ShouldSerializezip() { return zipSpecified; }
    private void Resetzip() { zipSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Checkout reply. The required order number uses tag 2, and payment method and PayPal details
  /// follow under tags 3 and 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartCheckoutResponse")]
  public class CartCheckoutResponse : global::ProtoBuf.IExtensible {
    private string _order_number;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"order_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string order_number {
      get { return _order_number; }
      set { _order_number = value; }
    }
    /// <summary>
    /// Same nullable-enum pattern as in the request; unset reads as FREE.
    /// </summary>
    private GPaymentMethod.Enum? _payment_method;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"payment_method", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GPaymentMethod.Enum payment_method {
      get { return _payment_method ?? default(GPaymentMethod.Enum); }
      set { _payment_method = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool payment_methodSpecified {
      get { return _payment_method != null; }
      set { if (value == (_payment_method == null)) _payment_method = value ? payment_method : (GPaymentMethod.Enum?)null; }
    }
    private bool ShouldSerializepayment_method() { return payment_methodSpecified; }
    private void Resetpayment_method() { payment_methodSpecified = false; }

    /// <summary>
    /// Null when the reply carries no PayPal details; DefaultValue(null) keeps an absent value off
    /// the wire.
    /// </summary>
    private GPaypalInformation _paypal_info = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"paypal_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GPaypalInformation paypal_info {
      get { return _paypal_info; }
      set { _paypal_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both members are required strings, so this class has no Specified flags or ShouldSerialize
  /// hooks.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartCompleteCheckoutRequest")]
  public class CartCompleteCheckoutRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    private string _order_number;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"order_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string order_number {
      get { return _order_number; }
      set { _order_number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply holding a single required order number under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CartCompleteCheckoutResponse")]
  public class CartCompleteCheckoutResponse : global::ProtoBuf.IExtensible {
    private string _order_number;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"order_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string order_number {
      get { return _order_number; }
      set { _order_number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Redirect targets: success_redirect_url is required under tag 2, and cancel_redirect_url is
  /// optional under tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPaypalParameter")]
  public class GPaypalParameter : global::ProtoBuf.IExtensible {
    private string _success_redirect_url;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"success_redirect_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string success_redirect_url {
      get { return _success_redirect_url; }
      set { _success_redirect_url = value; }
    }
    private string _cancel_redirect_url;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cancel_redirect_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cancel_redirect_url {
      // Returns "" when unset; cancel_redirect_urlSpecified reports whether a value was supplied.
      get { return _cancel_redirect_url ?? ""; }
      set { _cancel_redirect_url = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cancel_redirect_urlSpecified {
      get { return this._cancel_redirect_url != null; }
      set { if (value == (this._cancel_redirect_url == null)) this._cancel_redirect_url = value ? this.cancel_redirect_url : (string)null; }
    }
    private bool ShouldSerializecancel_redirect_url() { return cancel_redirect_urlSpecified; }
    private void Resetcancel_redirect_url() { cancel_redirect_urlSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wrapper that names its nested enum GPaymentMethod.Enum; it has no fields besides the extension
  /// store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPaymentMethod")]
  public class GPaymentMethod : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Enum")]
    public enum Enum {
      /// <summary>
      /// FREE is 0, the enum default, which is why both unset payment_method getters report FREE.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"FREE", Value=0)] FREE = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"PAYPAL", Value=1)] PAYPAL = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"PAYSAFE", Value=2)] PAYSAFE = 2
    }
    
  }

  /// <summary>
  /// Holds one required redirect URL under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GPaypalInformation")]
  public class GPaypalInformation : global::ProtoBuf.IExtensible {
    private string _paypal_redirect_url;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"paypal_redirect_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string paypal_redirect_url {
      get { return _paypal_redirect_url; }
      set { _paypal_redirect_url = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Karaoke list request. It has a session token, required pagination and sort order, a repeated
  /// list of data options, and optional filters: three strings, a reverse flag and a
  /// KaraokeSongFilter message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaraokeGetListRequest")]
  public class KaraokeGetListRequest : global::ProtoBuf.IExtensible {
    private string _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_token {
      get { return _session_token; }
      set { _session_token = value; }
    }
    /// <summary>
    /// A required message with no default instance; the getter returns null until one is assigned.
    /// </summary>
    private GPaginationParams _pagination_params;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pagination_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GPaginationParams pagination_params {
      get { return _pagination_params; }
      set { _pagination_params = value; }
    }
    /// <summary>
    /// Not nullable, so it starts as DATE_ADDED (0), and being required it is always written.
    /// </summary>
    private KaraokeGetListRequest.GSortCriteria.Enum _sort_criteria;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sort_criteria", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public KaraokeGetListRequest.GSortCriteria.Enum sort_criteria {
      get { return _sort_criteria; }
      set { _sort_criteria = value; }
    }
    /// <summary>
    /// Read-only and created inline, so it is never null. Callers add items rather than assign a
    /// new list. protobuf-net appends decoded items to this same instance, so duplicates are kept
    /// in order, and deserialising into an already filled instance adds to what is there. Without
    /// packing, each element is written under its own tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GDataOption.Enum> _data_option = new global::System.Collections.Generic.List<GDataOption.Enum>();
    [global::ProtoBuf.ProtoMember(4, Name=@"data_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<GDataOption.Enum> data_option {
      get { return _data_option; }
    }
  
    /// <summary>
    /// Returns "" when unset; karaoke_genre_id_filterSpecified tells whether a filter was actually
    /// sent.
    /// </summary>
    private string _karaoke_genre_id_filter;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"karaoke_genre_id_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string karaoke_genre_id_filter {
      get { return _karaoke_genre_id_filter ?? ""; }
      set { _karaoke_genre_id_filter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool karaoke_genre_id_filterSpecified {
      get { return this._karaoke_genre_id_filter != null; }
      set { if (value == (this._karaoke_genre_id_filter == null)) this._karaoke_genre_id_filter = value ? this.karaoke_genre_id_filter : (string)null; }
    }
    private bool ShouldSerializekaraoke_genre_id_filter() { return karaoke_genre_id_filterSpecified; }
    private void Resetkaraoke_genre_id_filter() { karaoke_genre_id_filterSpecified = false; }

    /// <summary>
    /// An unset value reads as false. Setting reverse_orderSpecified true stores false explicitly,
    /// which is then written under tag 6.
    /// </summary>
    private bool? _reverse_order;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reverse_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool reverse_order {
      get { return _reverse_order ?? default(bool); }
      set { _reverse_order = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool reverse_orderSpecified {
      get { return _reverse_order != null; }
      set { if (value == (_reverse_order == null)) _reverse_order = value ? reverse_order : (bool?)null; }
    }
    private bool ShouldSerializereverse_order() { return reverse_orderSpecified; }
    private void Resetreverse_order() { reverse_orderSpecified = false; }

    /// <summary>
    /// Same optional string pattern under tag 7; a null field means no language filter is written.
    /// </summary>
    private string _language_code_filter;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"language_code_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string language_code_filter {
      get { return _language_code_filter ?? ""; }
      set { _language_code_filter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool language_code_filterSpecified {
      get { return this._language_code_filter != null; }
      set { if (value == (this._language_code_filter == null)) this._language_code_filter = value ? this.language_code_filter : (string)null; }
    }
    private bool ShouldSerializelanguage_code_filter() { return language_code_filterSpecified; }
    private void Resetlanguage_code_filter() { language_code_filterSpecified = false; }

    /// <summary>
    /// Same optional string pattern under tag 8.
    /// </summary>
    private string _era_code_filter;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"era_code_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string era_code_filter {
      get { return _era_code_filter ?? ""; }
      set { _era_code_filter = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool era_code_filterSpecified {
      get { return this._era_code_filter != null; }
      set { if (value == (this._era_code_filter == null)) this._era_code_filter = value ? this.era_code_filter : (string)null; }
    }
    private bool ShouldSerializeera_code_filter() { return era_code_filterSpecified; }
    private void Resetera_code_filter() { era_code_filterSpecified = false; }

    /// <summary>
    /// Optional sub-message under tag 9. Null is treated as the default and is not written.
    /// </summary>
    private KaraokeSongFilter _filter = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public KaraokeSongFilter filter {
      get { return _filter; }
      set { _filter = value; }
    }
    /// <summary>
    /// Unknown-field store for this request; the nested GSortCriteria keeps its own separately.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// Wrapper that scopes the sort enum as KaraokeGetListRequest.GSortCriteria.Enum.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GSortCriteria")]
    public class GSortCriteria : global::ProtoBuf.IExtensible {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Wire values run from 0 to 4. DATE_ADDED is 0, so it is the sort order of a
        /// default-constructed request.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Enum")]
      public enum Enum {
              
        [global::ProtoBuf.ProtoEnum(Name=@"DATE_ADDED", Value=0)] DATE_ADDED = 0,
                
        [global::ProtoBuf.ProtoEnum(Name=@"POPULARITY", Value=1)] POPULARITY = 1,
                
        [global::ProtoBuf.ProtoEnum(Name=@"TITLE_ALPHABETICAL", Value=2)] TITLE_ALPHABETICAL = 2,
                
        [global::ProtoBuf.ProtoEnum(Name=@"ARTIST_ALPHABETICAL", Value=3)] ARTIST_ALPHABETICAL = 3,
                
        [global::ProtoBuf.ProtoEnum(Name=@"RELEASE_YEAR", Value=4)] RELEASE_YEAR = 4
      }
    
    }
  
  }
}
