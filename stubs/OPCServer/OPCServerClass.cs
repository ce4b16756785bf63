// Stand-in for an OPC DA server program reached through OPC Automation: a COM server, which Mono
// cannot create. It serves the ProgIDs and items listed in OPCServers.json beside the program,
// one address space shared by every client in the process. Only the members the program calls
// work; the others throw NotImplementedException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;

namespace OPCAutomation
{
	/// <summary>The OPCServer object: connects to one ProgID of the address space.</summary>
	public class OPCServerClass : OPCServer
	{
		static Dictionary<string, Dictionary<string, Tag>> space;
		static readonly object spaceLock = new object();

		Dictionary<string, Tag> tags;
		Groups groups;

		/// <summary>ProgID, then item ID, then the item; read once from OPCServers.json.</summary>
		static Dictionary<string, Dictionary<string, Tag>> Space
		{
			get
			{
				lock (spaceLock)
				{
					if (space == null)
					{
						JObject file = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OPCServers.json")));
						space = file.Properties().ToDictionary(s => s.Name, s => ((JObject)s.Value).Properties().ToDictionary(i => i.Name, i => new Tag(((JValue)i.Value).Value)));
					}
					return space;
				}
			}
		}

		public object GetOPCServers(object Node)
		{
			return Space.Keys.ToArray();
		}

		public void Connect(string ProgID, object Node)
		{
			if (ProgID == null || !Space.TryGetValue(ProgID, out tags))
				throw new COMException("Invalid class string", unchecked((int)0x800401F3));
			groups = new Groups(tags);
		}

		public void Disconnect()
		{
			if (groups != null)
				groups.RemoveAll();
			groups = null;
			tags = null;
		}

		public OPCBrowser CreateBrowser()
		{
			return new Browser(tags.Keys.ToList());
		}

		public OPCGroups OPCGroups
		{
			get { return groups; }
		}

		public string GetErrorString(int ErrorCode) { throw new NotImplementedException(); }
		public object QueryAvailableLocaleIDs() { throw new NotImplementedException(); }
		public void QueryAvailableProperties(string ItemID, out int Count, out Array PropertyIDs, out Array Descriptions, out Array DataTypes) { throw new NotImplementedException(); }
		public void GetItemProperties(string ItemID, int Count, ref Array PropertyIDs, out Array PropertyValues, out Array Errors) { throw new NotImplementedException(); }
		public void LookupItemIDs(string ItemID, int Count, ref Array PropertyIDs, out Array NewItemIDs, out Array Errors) { throw new NotImplementedException(); }
	}

	/// <summary>One item of the address space. Version counts its changes.</summary>
	class Tag
	{
		public object Value;
		public int Quality = 192;
		public DateTime TimeStamp = DateTime.Now;
		public long Version;

		public Tag(object value)
		{
			Value = value;
		}

		/// <summary>Writes a value converted to the item's own type; throws when it does not convert.</summary>
		public void Write(object value)
		{
			lock (this)
			{
				Value = Convert.ChangeType(value, Value.GetType(), CultureInfo.InvariantCulture);
				TimeStamp = DateTime.Now;
				Version++;
			}
		}
	}

	/// <summary>Browser of a flat address space: every item is a leaf of the root.</summary>
	class Browser : OPCBrowser
	{
		readonly List<string> all;
		List<string> shown = new List<string>();

		public Browser(List<string> all)
		{
			this.all = all;
		}

		public void ShowLeafs(object Flat)
		{
			shown = new List<string>(all);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return shown.GetEnumerator();
		}

		public int Count
		{
			get { return shown.Count; }
		}

		public int Organization { get { throw new NotImplementedException(); } }
		public string Filter { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		public short DataType { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		public int AccessRights { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		public string CurrentPosition { get { throw new NotImplementedException(); } }
		public string Item(object ItemSpecifier) { throw new NotImplementedException(); }
		public void ShowBranches() { throw new NotImplementedException(); }
		public void MoveUp() { throw new NotImplementedException(); }
		public void MoveToRoot() { throw new NotImplementedException(); }
		public void MoveDown(string Branch) { throw new NotImplementedException(); }
		public void MoveTo(ref Array Branches) { throw new NotImplementedException(); }
		public string GetItemID(string Leaf) { throw new NotImplementedException(); }
		public object GetAccessPaths(string ItemID) { throw new NotImplementedException(); }
	}
}
