// Stands in for Redemption's RDOSession, address book, accounts, address entries, SafeDistList and RedemptionLoader.cs,
// over the Office stand-in's in-memory MailStore (OfficeStandIn), which NameSpace.MAPIOBJECT hands out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using OfficeStandIn;
using Redemption;
using Outlook = Microsoft.Office.Interop.Outlook;

/// <summary>RedemptionLoader.cs: creates the Redemption objects (global namespace, as the add-in calls it unqualified).</summary>
public static class RedemptionLoader
{
	public static RDOSession new_RDOSession() { return new Redemption.Impl.SessionObj(); }
	public static SafeDistList new_SafeDistList() { return new Redemption.Impl.SafeDistListObj(); }
}

namespace Redemption.Impl
{
	/// <summary>Helpers shared by the RDO objects.</summary>
	internal static class Rdo
	{
		internal const string PS_COMMON = "{00062008-0000-0000-C000-000000000046}";
		internal const int PR_ENTRYID = 0x0FFF0102, PR_DISPLAY_TYPE = 0x39000003;
		const string OneOffUid = "812B1FA4BEA310199D6E00DD010F5402";

		internal static COMException NotFound(string call) { return new COMException("Error in " + call + ": MAPI_E_NOT_FOUND", unchecked((int)0x8004010F)); }
		internal static bool Given(object o) { return o != null && !(o is Missing); }
		internal static string Hex(byte[] b) { return b == null ? "" : BitConverter.ToString(b).Replace("-", ""); }
		internal static byte[] Bytes(string hex)
		{
			hex = hex ?? "";
			return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
		}
		/// <summary>An entry id given as a hex string or as bytes, as hex.</summary>
		internal static string Id(object id) { return id is byte[] ? Hex((byte[])id) : Convert.ToString(id); }

		/// <summary>Fields[tag] read: the tag is a property tag or a DASL schema name.</summary>
		internal static object Get(PropBag bag, object tag)
		{
			return tag is string ? bag.GetProperty((string)tag) : bag.GetProp(Convert.ToInt32(tag));
		}
		internal static int Tag(PropBag bag, object tag, object value)
		{
			return tag is string ? bag.Store.TagFromSchema((string)tag, value) : Convert.ToInt32(tag);
		}
		/// <summary>Values as MAPI keeps them: enums as their numbers.</summary>
		internal static object Value(object v) { return v is Enum ? Convert.ToInt32(v) : v; }

		/// <summary>The store object behind an Outlook stand-in object (IStoreObject), or null.</summary>
		internal static T Inner<T>(object o) where T : class
		{
			return o as T ?? (o as IStoreObject)?.StoreObject as T;
		}

		/// <summary>A one-off entry id (MAPI one-off provider): flags, provider uid, version, flags, name, address type, address.</summary>
		internal static string OneOff(string name, string addressType, string address, bool sendRichInfo, bool unicode)
		{
			var enc = unicode ? Encoding.Unicode : Encoding.Default;
			int flags = (unicode ? 0x8000 : 0) | (sendRichInfo ? 0 : 0x0001);
			var b = new List<byte>(Bytes("00000000" + OneOffUid + "0000"));
			b.AddRange(BitConverter.GetBytes((ushort)flags));
			foreach (var s in new[] { name, addressType, address }) { b.AddRange(enc.GetBytes(s ?? "")); b.AddRange(unicode ? new byte[2] : new byte[1]); }
			return Hex(b.ToArray());
		}
		/// <summary>The address entry a one-off entry id names, or null when the id is no one-off id.</summary>
		internal static AddressEntryObj FromOneOff(string entryId)
		{
			var b = Bytes(entryId);
			if (b.Length < 27 || Hex(b.Skip(4).Take(16).ToArray()) != OneOffUid) return null;
			bool unicode = (BitConverter.ToUInt16(b, 22) & 0x8000) != 0;
			var parts = new List<string>();
			int pos = 24, w = unicode ? 2 : 1;
			while (parts.Count < 3 && pos <= b.Length - w)
			{
				int end = pos;
				while (end <= b.Length - w && (unicode ? b[end] != 0 || b[end + 1] != 0 : b[end] != 0)) end += w;
				parts.Add((unicode ? Encoding.Unicode : Encoding.Default).GetString(b, pos, Math.Min(end, b.Length) - pos));
				pos = end + w;
			}
			return parts.Count < 3 ? null : new AddressEntryObj(parts[0], parts[1], parts[2]) { entryId = entryId };
		}

		/// <summary>The address entry of a recipient (its display type and entry id when the store has them).</summary>
		internal static AddressEntryObj Entry(StoreRecipient r)
		{
			return new AddressEntryObj(r.Name, r.AddressType, r.Address)
			{
				DisplayType = r.GetProp(PR_DISPLAY_TYPE) is int ? (int)r.GetProp(PR_DISPLAY_TYPE) : 0,
				entryId = r.GetProp(PR_ENTRYID) is byte[] ? Hex((byte[])r.GetProp(PR_ENTRYID)) : null
			};
		}
	}

	internal class SessionObj : RDOSession
	{
		MailStore store;
		MailStore S { get { if (store == null) throw new COMException("MAPI_E_NOT_INITIALIZED: no MAPI session", unchecked((int)0x80040605)); return store; } }

		public string AuthKey { get; set; }
		/// <summary>Outlook's MAPI session object; here the store it hands out.</summary>
		public object MAPIOBJECT { get { return store; } set { store = Rdo.Inner<MailStore>(value); } }
		public bool LoggedOn { get { return store != null; } }
		public string ProfileName { get { return S.DisplayName; } }
		public RDOAddressEntry CurrentUser { get { return new AddressEntryObj(S.CurrentUserName, "SMTP", S.CurrentUserAddress); } }
		public RDOAccounts Accounts { get { return new AccountsObj(this); } }
		public RDOAddressBook AddressBook { get { return new AddressBookObj(); } }

		public bool CompareEntryIDs(object EntryID1, object EntryID2)
		{
			return string.Equals(Rdo.Id(EntryID1), Rdo.Id(EntryID2), StringComparison.OrdinalIgnoreCase);
		}
		public RDOAddressEntry GetAddressEntryFromID(string EntryID, object Flags = null)
		{
			var e = Rdo.FromOneOff(EntryID);
			if (e == null) throw Rdo.NotFound("IAddrBook::OpenEntry");
			return e;
		}
		public RDOFolder GetDefaultFolder(object FolderType)
		{
			var f = S.GetDefaultFolder(Convert.ToInt32(FolderType));
			if (f == null) throw Rdo.NotFound("IMsgStore::GetReceiveFolder");
			return new FolderObj(f);
		}
		public RDOMail GetMessageFromID(object EntryIDMessage, object EntryIDStore = null, object Flags = null)
		{
			if (Rdo.Given(EntryIDStore) && !string.Equals(Rdo.Id(EntryIDStore), S.StoreID, StringComparison.OrdinalIgnoreCase))
				throw Rdo.NotFound("IMAPISession::OpenMsgStore");
			var m = S.FindMessage(Rdo.Id(EntryIDMessage));
			if (m == null) throw Rdo.NotFound("IMAPISession::OpenEntry");
			return MailObj.Wrap(m);
		}
		/// <summary>The RDO object over the same store object as the Outlook object (mail item, attachment or folder).</summary>
		public dynamic GetRDOObjectFromOutlookObject(object OutlookObject)
		{
			var a = Rdo.Inner<StoreAttachment>(OutlookObject);
			if (a != null) return new AttObj(a);
			var m = Rdo.Inner<StoreMessage>(OutlookObject);
			if (m == null && OutlookObject is Outlook.MailItem) m = S.FindMessage(((Outlook.MailItem)OutlookObject).EntryID);
			if (m != null) return MailObj.Wrap(m);
			var f = Rdo.Inner<StoreFolder>(OutlookObject);
			if (f != null) return new FolderObj(f);
			throw new COMException("Unsupported Outlook object", unchecked((int)0x80070057));
		}
	}

	internal class AccountsObj : RDOAccounts, RDOAccountOrderList, RDOAccount
	{
		readonly SessionObj session;
		internal AccountsObj(SessionObj session) { this.session = session; }
		/// <summary>The store's one account (its transport writes .eml files like an SMTP/POP3 account).</summary>
		public RDOAccountOrderList GetOrder(object Category) { return this; }
		public RDOAccount Item(object Index)
		{
			if (Convert.ToInt32(Index) != 1) throw new IndexOutOfRangeException();
			return this;
		}
		public rdoAccountType AccountType { get { return rdoAccountType.atPOP3; } }
		public RDOAddressEntry CurrentUser { get { return session.CurrentUser; } }
	}

	internal class AddressBookObj : RDOAddressBook
	{
		public string CreateOneOffEntryID(string Name, string AddressType, string Address, bool SendRichInfo, bool Unicode)
		{
			return Rdo.OneOff(Name, AddressType, Address, SendRichInfo, Unicode);
		}
	}

	/// <summary>An address entry (RDO and Safe flavours): a one-off address, or a distribution list with members.</summary>
	internal class AddressEntryObj : RDOAddressEntry, AddressEntry
	{
		internal string entryId;
		internal List<AddressEntryObj> members;
		internal AddressEntryObj(string name, string type, string address) { Name = name ?? ""; Type = type ?? ""; Address = address ?? ""; }
		public string Name { get; }
		public string Type { get; }
		public string Address { get; }
		public int DisplayType { get; internal set; }
		public string SMTPAddress { get { return string.Equals(Type, "SMTP", StringComparison.OrdinalIgnoreCase) ? Address : ""; } }
		public string EntryID { get { return entryId ?? Rdo.OneOff(Name, Type, Address, false, true); } }
		public string ID { get { return EntryID; } }
		public RDOAddressEntries Members { get { return members == null ? null : new EntryList(members); } }
		object AddressEntry.Members { get { return Members; } }
	}

	internal class EntryList : RDOAddressEntries, AddressEntries
	{
		readonly List<AddressEntryObj> list;
		internal EntryList(IEnumerable<AddressEntryObj> list) { this.list = list.ToList(); }
		public int Count { get { return list.Count; } }
		public RDOAddressEntry Item(object Index) { return list[Convert.ToInt32(Index) - 1]; }
		AddressEntry AddressEntries.Item(object Index) { return list[Convert.ToInt32(Index) - 1]; }
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>SafeDistList: reads the members of an Outlook distribution list item.</summary>
	internal class SafeDistListObj : SafeDistList
	{
		Outlook.DistListItem dl;
		public string AuthKey { get; set; }
		public object Item { get { return dl; } set { dl = (Outlook.DistListItem)value; } }
		public int MemberCount { get { return dl.MemberCount; } }
		public SafeRecipient GetMember(int Index) { return new SafeRecipientObj(dl.GetMember(Index)); }
	}

	internal class SafeRecipientObj : SafeRecipient
	{
		readonly AddressEntryObj entry;
		internal SafeRecipientObj(Outlook.Recipient r)
		{
			var e = r.AddressEntry;
			entry = e == null ? new AddressEntryObj(r.Name, "SMTP", r.Address)
				: new AddressEntryObj(e.Name, e.Type, e.Address) { DisplayType = (int)e.DisplayType };
		}
		public AddressEntry AddressEntry { get { return entry; } }
		public string EntryID { get { return entry.EntryID; } }
	}
}
