// Stand-in of Outlook's interop types (Microsoft.Office.Interop.Outlook), not Outlook itself: the
// members the Outlook add-in calls, over one in-process session that every new Application()
// reaches. The stand-in host loads that session from a mailbox file and writes it back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlCategoryColor { olCategoryColorRed = 0, olCategoryColorDarkOrange = 16, olCategoryColorYellow = 3, olCategoryColorGreen = 4, olCategoryColorBlue = 7 }
    public enum OlDefaultFolders { olFolderInbox = 6, olFolderCalendar = 9, olFolderDrafts = 16 }
    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1 }
    public enum OlUserPropertyType { olText = 1 }

    public abstract class _Application
    {
        public Application Application { get { return (Application)this; } }
    }

    public class Application : _Application
    {
        private static NameSpace session = new NameSpace();

        /// <summary>Every new Application reaches the one session.</summary>
        public NameSpace Session { get { return session; } }
        /// <summary>
        /// The type argument is ignored, so any string returns the shared session, whereas Outlook
        /// supports only "MAPI" as the namespace type.
        /// </summary>
        public NameSpace GetNamespace(string type) { return session; }
        public Explorer ActiveExplorer() { return session.Explorer; }

        /// <summary>No inspector window is open in the stand-in.</summary>
        public Inspector ActiveInspector() { return null; }

        public dynamic CreateItem(OlItemType type)
        {
            if (type == OlItemType.olAppointmentItem)
                return new AppointmentItem();
            return new MailItem { Parent = session.Drafts };
        }

        /// <summary>Replaces the session with the mailbox in the file.</summary>
        public static void LoadMailbox(string path)
        {
            session = NameSpace.Load(XDocument.Load(path).Root);
        }

        public static void SaveMailbox(string path)
        {
            session.ToXml().Save(path);
        }
    }

    public class Inspector { }

    public class NameSpace
    {
        internal Folder Inbox = new Folder("Inbox");
        internal Folder Drafts = new Folder("Drafts");
        internal Folder Calendar = new Folder("Calendar");
        internal Explorer Explorer = new Explorer();

        public Categories Categories { get; } = new Categories();
        public Recipient CurrentUser { get; internal set; } = new Recipient();

        public NameSpace()
        {
            Explorer.CurrentFolder = Inbox;
        }

        /// <summary>
        /// Any folder other than the calendar or drafts gives the inbox in this stub, for example a
        /// sent-mail value cast from its number, whereas Outlook returns the default folder that
        /// was asked for.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            switch (folder)
            {
                case OlDefaultFolders.olFolderCalendar: return Calendar;
                case OlDefaultFolders.olFolderDrafts: return Drafts;
                default: return Inbox;
            }
        }

        private static DateTime Date(XElement e, string name)
        {
            return DateTime.Parse((string)e.Attribute(name), CultureInfo.InvariantCulture);
        }

        internal static NameSpace Load(XElement mailbox)
        {
            NameSpace ns = new NameSpace();
            ns.CurrentUser = new Recipient { Name = (string)mailbox.Attribute("User") ?? "", Address = (string)mailbox.Attribute("Address") ?? "" };
            ns.CurrentUser.AddressEntry = new AddressEntry { Name = ns.CurrentUser.Name, Address = ns.CurrentUser.Address, Exchange = (string)mailbox.Attribute("Exchange") == "true" };
            foreach (XElement c in mailbox.Elements("Category"))
                ns.Categories.Add((string)c.Attribute("Name"), (OlCategoryColor)Enum.Parse(typeof(OlCategoryColor), (string)c.Attribute("Color")));
            foreach (Folder folder in new[] { ns.Inbox, ns.Drafts })
                foreach (XElement m in mailbox.Elements(folder.Name).Elements("Mail"))
                {
                    MailItem mail = new MailItem
                    {
                        Parent = folder,
                        EntryID = (string)m.Attribute("EntryID") ?? Guid.NewGuid().ToString("N"),
                        Subject = (string)m.Attribute("Subject"),
                        To = (string)m.Attribute("To"),
                        Body = m.Value,
                        Size = (int?)m.Attribute("Size") ?? m.Value.Length,
                        ReceivedTime = m.Attribute("Received") == null ? DateTime.Now : Date(m, "Received"),
                        Categories = (string)m.Attribute("Categories") ?? "",
                        SendUsingAccount = new Account { DisplayName = ns.CurrentUser.Name, SmtpAddress = ns.CurrentUser.Address, UserName = ns.CurrentUser.Name, CurrentUser = ns.CurrentUser },
                    };
                    if (m.Attribute("From") != null)
                        mail.Sender = new AddressEntry { Name = (string)m.Attribute("From"), Address = (string)m.Attribute("FromAddress") ?? "" };
                    mail.Attachments.Count = (int?)m.Attribute("Attachments") ?? 0;
                    folder.Items.List.Add(mail);
                    if ((string)m.Attribute("Selected") == "true")
                        ns.Explorer.Selection.List.Add(mail);
                }
            foreach (XElement a in mailbox.Elements("Calendar").Elements("Appointment"))
            {
                AppointmentItem appt = new AppointmentItem
                {
                    Subject = (string)a.Attribute("Subject"),
                    Start = Date(a, "Start"),
                    End = Date(a, "End"),
                    Location = (string)a.Attribute("Location"),
                    AllDayEvent = (string)a.Attribute("AllDayEvent") == "true",
                    Categories = (string)a.Attribute("Categories") ?? "",
                };
                foreach (XElement p in a.Elements("Property"))
                    appt.Properties.Add((string)p.Attribute("Name")).Value = (string)p.Attribute("Value");
                appt.Parent = ns.Calendar;
                ns.Calendar.Items.List.Add(appt);
            }
            return ns;
        }

        internal XElement ToXml()
        {
            Func<Folder, XElement> mails = f => new XElement(f.Name, f.Items.List.OfType<MailItem>().Select(m => new XElement("Mail",
                new XAttribute("EntryID", m.EntryID), new XAttribute("Subject", m.Subject ?? ""), new XAttribute("To", m.To ?? ""),
                m.Sender == null ? null : new XAttribute("From", m.Sender.Name),
                string.IsNullOrEmpty(m.Sender?.Address) ? null : new XAttribute("FromAddress", m.Sender.Address), new XAttribute("Size", m.Size),
                new XAttribute("Received", m.ReceivedTime.ToString("s")), new XAttribute("Categories", m.Categories ?? ""),
                new XAttribute("Attachments", m.Attachments.Count), new XAttribute("Selected", Explorer.Selection.List.Contains(m) ? "true" : "false"),
                m.Body)));
            return new XElement("Mailbox", new XAttribute("User", CurrentUser.Name), new XAttribute("Address", CurrentUser.Address),
                new XAttribute("Exchange", CurrentUser.AddressEntry.Exchange ? "true" : "false"),
                Categories.List.Select(c => new XElement("Category", new XAttribute("Name", c.Name), new XAttribute("Color", c.Color))),
                mails(Inbox), mails(Drafts),
                new XElement("Calendar", Calendar.Items.List.OfType<AppointmentItem>().Select(a => new XElement("Appointment",
                    new XAttribute("Subject", a.Subject ?? ""), new XAttribute("Start", a.Start.ToString("s")), new XAttribute("End", a.End.ToString("s")),
                    new XAttribute("Location", a.Location ?? ""), new XAttribute("AllDayEvent", a.AllDayEvent ? "true" : "false"),
                    new XAttribute("Categories", a.Categories ?? ""),
                    a.Properties.List.Select(p => new XElement("Property", new XAttribute("Name", p.Name), new XAttribute("Value", Convert.ToString(p.Value))))))));
        }
    }

    public class Categories : IEnumerable
    {
        internal List<Category> List = new List<Category>();

        public int Count { get { return List.Count; } }

        /// <summary>The category with that name (or 1-based index); null when there is none.</summary>
        public Category this[object index]
        {
            get { return index is int ? List[(int)index - 1] : List.FirstOrDefault(c => string.Equals(c.Name, (string)index, StringComparison.OrdinalIgnoreCase)); }
        }

        public Category Add(string name, object color)
        {
            if (this[name] != null)
                throw new ArgumentException("A category with this name already exists.");
            Category category = new Category { Name = name, Color = (OlCategoryColor)color };
            List.Add(category);
            return category;
        }

        public void Remove(object index)
        {
            Category category = this[index];
            if (category == null)
                throw new ArgumentException("The category does not exist.");
            List.Remove(category);
        }

        public IEnumerator GetEnumerator() { return List.ToList().GetEnumerator(); }
    }

    public class Category
    {
        public string Name { get; set; }
        public OlCategoryColor Color { get; set; }
    }

    public class MAPIFolder
    {
        public string Name { get; private set; }
        public Items Items { get; }

        internal MAPIFolder(string name)
        {
            Name = name;
            Items = new Items(this);
        }
    }

    public class Folder : MAPIFolder
    {
        internal Folder(string name) : base(name) { }
    }

    /// <summary>
    /// A folder's items. Find, FindNext and Restrict take filters of the form "[Field] = 'value'"
    /// (quotes doubled inside the value); a field that is not Subject or Categories is a user property.
    /// As in Outlook, a restricted collection follows its folder, and enumeration is live: an item
    /// deleted on the way moves the rest up, so the one after it is skipped.
    /// </summary>
    public class Items : IEnumerable
    {
        internal List<object> List = new List<object>();
        private readonly MAPIFolder folder;
        private List<object> found;
        private Func<object, bool> restriction;

        internal Items(MAPIFolder folder) { this.folder = folder; }

        private List<object> Live { get { return restriction == null ? List : folder.Items.List.Where(restriction).ToList(); } }

        public int Count { get { return Live.Count; } }

        public object Find(string filter)
        {
            found = Live.Where(Filter(filter)).ToList();
            return FindNext();
        }

        public object FindNext()
        {
            if (found == null || found.Count == 0)
                return null;
            object next = found[0];
            found.RemoveAt(0);
            return next;
        }

        public Items Restrict(string filter)
        {
            Func<object, bool> outer = restriction ?? (item => true), inner = Filter(filter);
            return new Items(folder) { restriction = item => outer(item) && inner(item) };
        }

        private static Func<object, bool> Filter(string filter)
        {
            // Only one equality condition parses here, and anything else throws ArgumentException.
            // Outlook's filter syntax also accepts operators such as < and >, and conditions
            // joined with AND or OR, which this stub rejects.
            Match m = Regex.Match(filter ?? "", @"^\s*\[([^\]]+)\]\s*=\s*'((?:[^']|'')*)'\s*$");
            if (!m.Success)
                throw new ArgumentException("Cannot parse condition. Error at \"" + filter + "\".");
            string field = m.Groups[1].Value;
            string value = m.Groups[2].Value.Replace("''", "'");
            return item =>
            {
                OutlookItem o = (OutlookItem)item;
                string actual;
                if (field == "Subject")
                    actual = o.Subject;
                else if (field == "Categories")
                    actual = o.Categories;
                else
                {
                    // A filter on any field other than Subject or Categories reads the user
                    // property of that name. For example, [To] = 'x' finds no such property, reads
                    // it as empty and fails, while [To] = '' matches. Outlook instead tests the
                    // item's own built-in field.
                    PropertyStore.Property p = o.Properties.Find(field);
                    actual = p == null ? null : Convert.ToString(p.Value);
                }
                return string.Equals(actual ?? "", value, StringComparison.OrdinalIgnoreCase);
            };
        }

        public IEnumerator GetEnumerator()
        {
            // The live list is taken once a step, so a restricted collection filters its folder once.
            for (int i = 0; ; i++)
            {
                List<object> live = Live;
                if (i >= live.Count)
                    yield break;
                yield return live[i];
            }
        }
    }

    /// <summary>What mail and appointment items share.</summary>
    public abstract class OutlookItem
    {
        public string Subject { get; set; }
        public string Categories { get; set; } = "";
        internal PropertyStore Properties = new PropertyStore();
        public UserProperties UserProperties { get { return Properties.ToCom(); } }
        internal MAPIFolder Parent;

        public void Delete()
        {
            // Deleting only takes the item out of its folder's list and clears its parent, whereas
            // Outlook moves a deleted item to the Deleted Items folder.
            if (Parent != null)
                Parent.Items.List.Remove(this);
            Parent = null;
        }
    }

    public class MailItem : OutlookItem
    {
        public string EntryID { get; set; } = Guid.NewGuid().ToString("N");
        public string To { get; set; }
        public string Body { get; set; } = "";
        public int Size { get; set; }
        public DateTime ReceivedTime { get; set; }
        public AddressEntry Sender { get; set; }
        public Account SendUsingAccount { get; set; }
        public Attachments Attachments { get; } = new Attachments();

        /// <summary>Writes the mail (headers, then body) to the file.</summary>
        public void SaveAs(string path, object type)
        {
            // The type argument is ignored, and the file always holds plain-text From, To, Subject
            // and Date lines followed by the body. In Outlook, the type chooses the saved format,
            // such as .msg.
            File.WriteAllText(path, "From: " + (Sender == null ? "" : Sender.Name) + "\r\nTo: " + To + "\r\nSubject: " + Subject +
                "\r\nDate: " + ReceivedTime.ToString("R") + "\r\n\r\n" + Body);
        }
    }

    public class AppointmentItem : OutlookItem
    {
        public bool AllDayEvent { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Location { get; set; }
        public dynamic RTFBody { get; set; }

        /// <summary>A new appointment goes into the default calendar.</summary>
        public void Save()
        {
            if (Parent == null)
            {
                Parent = new Application().Session.Calendar;
                Parent.Items.List.Add(this);
            }
        }
    }

    public class Attachments
    {
        public int Count { get; internal set; }
    }

    /// <summary>
    /// Outlook hands these back as COM objects, and the add-in releases them with
    /// Marshal.ReleaseComObject; so that the release works without COM, each is a native object
    /// whose vtable calls back into the managed store below, reached through Mono's COM interop.
    /// </summary>
    [ComImport, Guid("0006303D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface UserProperties
    {
        UserProperty this[string Name] { get; }
        UserProperty Add(string Name, OlUserPropertyType Type, [MarshalAs(UnmanagedType.VariantBool)] bool AddToFolderFields, object DisplayFormat);
    }

    [ComImport, Guid("00063042-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface UserProperty
    {
        string Name { get; }
        dynamic Value { get; set; }
    }

    /// <summary>An item's user properties, and the native objects that stand for them.</summary>
    internal class PropertyStore
    {
        internal class Property
        {
            public string Name;
            public object Value;
            public IntPtr Native;
        }

        internal List<Property> List = new List<Property>();
        private IntPtr native;

        internal Property Find(string name)
        {
            return List.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        internal Property Add(string name)
        {
            Property property = new Property { Name = name };
            property.Native = Native.Create(Native.PropertyTable, property);
            List.Add(property);
            return property;
        }

        internal UserProperties ToCom()
        {
            if (native == IntPtr.Zero)
                native = Native.Create(Native.StoreTable, this);
            return (UserProperties)Marshal.GetObjectForIUnknown(native);
        }

        /// <summary>Native objects: a vtable pointer each, and the managed object they stand for.</summary>
        private static class Native
        {
            delegate int QueryInterface(IntPtr self, ref Guid iid, out IntPtr result);
            delegate int Count(IntPtr self);
            delegate int GetItem(IntPtr self, [MarshalAs(UnmanagedType.BStr)] string name, out IntPtr result);
            delegate int AddItem(IntPtr self, [MarshalAs(UnmanagedType.BStr)] string name, int type, [MarshalAs(UnmanagedType.VariantBool)] bool addToFolderFields, [MarshalAs(UnmanagedType.Struct)] object displayFormat, out IntPtr result);
            delegate int GetName(IntPtr self, [MarshalAs(UnmanagedType.BStr)] out string name);
            delegate int GetValue(IntPtr self, [MarshalAs(UnmanagedType.Struct)] out object value);
            delegate int SetValue(IntPtr self, [MarshalAs(UnmanagedType.Struct)] object value);

            private static readonly Dictionary<IntPtr, object> targets = new Dictionary<IntPtr, object>();
            private static readonly List<Delegate> alive = new List<Delegate>();

            /// <summary>
            /// Adding ignores the property type, the folder-fields flag and the display format, and
            /// stores an untyped value under the name, whereas Outlook creates the property with
            /// the type requested.
            /// </summary>
            internal static readonly IntPtr StoreTable = Table(
                (GetItem)((IntPtr self, string name, out IntPtr result) => { Property p = Target<PropertyStore>(self).Find(name); result = p == null ? IntPtr.Zero : p.Native; return 0; }),
                (AddItem)((IntPtr self, string name, int type, bool add, object format, out IntPtr result) => { result = Target<PropertyStore>(self).Add(name).Native; return 0; }));

            internal static readonly IntPtr PropertyTable = Table(
                (GetName)((IntPtr self, out string name) => { name = Target<Property>(self).Name; return 0; }),
                (GetValue)((IntPtr self, out object value) => { value = Target<Property>(self).Value; return 0; }),
                (SetValue)((self, value) => { Target<Property>(self).Value = value; return 0; }));

            private static T Target<T>(IntPtr self)
            {
                lock (targets)
                    return (T)targets[self];
            }

            private static IntPtr Table(params Delegate[] methods)
            {
                // The three leading slots answer IUnknown. QueryInterface hands back the same
                // pointer for every interface id, and AddRef and Release always return 1 without
                // counting, so releasing one of these objects never frees it or ends its entry in
                // the target map, unlike a reference-counted COM object.
                Delegate[] all = new Delegate[] { (QueryInterface)((IntPtr self, ref Guid iid, out IntPtr result) => { result = self; return 0; }), (Count)(self => 1), (Count)(self => 1) }.Concat(methods).ToArray();
                alive.AddRange(all);
                IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * all.Length);
                for (int i = 0; i < all.Length; i++)
                    Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(all[i]));
                return table;
            }

            internal static IntPtr Create(IntPtr table, object target)
            {
                IntPtr native = Marshal.AllocHGlobal(IntPtr.Size);
                Marshal.WriteIntPtr(native, table);
                lock (targets)
                    targets[native] = target;
                return native;
            }
        }
    }

    public class Explorer
    {
        public Selection Selection { get; } = new Selection();
        public MAPIFolder CurrentFolder { get; internal set; }
    }

    public class Selection : IEnumerable
    {
        internal List<object> List = new List<object>();
        public int Count { get { return List.Count; } }
        public IEnumerator GetEnumerator() { return List.ToList().GetEnumerator(); }
    }

    public class Account
    {
        public string DisplayName { get; set; } = "";
        public string UserName { get; set; } = "";
        public string SmtpAddress { get; set; } = "";
        public Recipient CurrentUser { get; set; }

        public Recipient GetRecipientFromID(string entryID)
        {
            // The entry id is ignored and the account's current user is returned for any id,
            // whereas Outlook resolves the recipient that the id names.
            return CurrentUser;
        }
    }

    public class Recipient
    {
        public string Name { get; set; } = "";
        public string Address { get; set; } = "";
        public AddressEntry AddressEntry { get; set; } = new AddressEntry();
    }

    public class AddressEntry
    {
        public string Name { get; set; } = "";
        public string Address { get; set; } = "";
        internal bool Exchange;

        /// <summary>The Exchange user of the entry, or null when it is not on Exchange.</summary>
        public ExchangeUser GetExchangeUser()
        {
            return Exchange ? new ExchangeUser { Name = Name, PrimarySmtpAddress = Address } : null;
        }
    }

    public class ExchangeUser
    {
        public string Name { get; set; }
        public string PrimarySmtpAddress { get; set; }
    }
}
