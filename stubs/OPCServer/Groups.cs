// Stand-in for the OPCGroups, OPCGroup and OPCItems objects of an OPC DA server program (see
// OPCServerClass.cs). Each active, subscribed group raises GlobalDataChange at its UpdateRate for
// the items whose values changed since it last reported them, and for all of them on activation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace OPCAutomation
{
	/// <summary>The OPCGroups collection of one connection.</summary>
	class Groups : OPCGroups
	{
		readonly Dictionary<string, Tag> tags;
		readonly List<Group> list = new List<Group>();

		public Groups(Dictionary<string, Tag> tags)
		{
			this.tags = tags;
		}

		public event DIOPCGroupsEvent_GlobalDataChangeEventHandler GlobalDataChange;

		/// <summary>
		/// The Name argument is ignored, so groups have no name. The OPC Automation Add uses Name
		/// as the group name and generates a name only when none is given.
		/// </summary>
		public OPCGroup Add(object Name)
		{
			lock (list)
			{
				Group group = new Group(this, tags, list.Count + 1);
				list.Add(group);
				return group;
			}
		}

		public void RemoveAll()
		{
			lock (list)
			{
				foreach (Group group in list)
					group.Dispose();
				list.Clear();
			}
		}

		internal void Raise(int groupHandle, int count, Array clientHandles, Array values, Array qualities, Array timeStamps)
		{
			DIOPCGroupsEvent_GlobalDataChangeEventHandler handler = GlobalDataChange;
			if (handler != null)
				handler(0, groupHandle, count, ref clientHandles, ref values, ref qualities, ref timeStamps);
		}

		/// <summary>
		/// These members, and SyncRead, SyncWrite, AsyncRead, AsyncRefresh and AsyncCancel in
		/// Group, throw NotImplementedException in this stub. The OPC Automation interfaces carry
		/// them out.
		/// </summary>
		public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
		public OPCGroup Item(object ItemSpecifier) { throw new NotImplementedException(); }
		public OPCGroup GetOPCGroup(object ItemSpecifier) { throw new NotImplementedException(); }
		public void Remove(object ItemSpecifier) { throw new NotImplementedException(); }
		public OPCGroup ConnectPublicGroup(string Name) { throw new NotImplementedException(); }
		public void RemovePublicGroup(object ItemSpecifier) { throw new NotImplementedException(); }
	}

	/// <summary>One group; it is also its own OPCItems collection. Server handles are 1, 2, ...</summary>
	class Group : OPCGroup, OPCItems
	{
		class Entry
		{
			public Tag Tag;
			public int ClientHandle;
			public long Reported = -1;
		}

		readonly Groups parent;
		readonly Dictionary<string, Tag> tags;
		readonly int handle;
		readonly List<Entry> entries = new List<Entry>();
		readonly Timer timer;
		bool active = true;
		bool subscribed = false;
		int rate = 1000;

		public Group(Groups parent, Dictionary<string, Tag> tags, int handle)
		{
			this.parent = parent;
			this.tags = tags;
			this.handle = handle;
			timer = new Timer(Tick, null, rate, rate);
		}

		public bool IsActive
		{
			get { return active; }
			set
			{
				lock (entries)
				{
					if (value && !active)
						foreach (Entry entry in entries)
							entry.Reported = -1;
					active = value;
				}
			}
		}

		public bool IsSubscribed
		{
			get { return subscribed; }
			set { subscribed = value; }
		}

		public int UpdateRate
		{
			get { return rate; }
			set
			{
				rate = value;
				timer.Change(rate, rate);
			}
		}

		public OPCItems OPCItems
		{
			get { return this; }
		}

		public void AddItems(int NumItems, ref Array ItemIDs, ref Array ClientHandles, out Array ServerHandles, out Array Errors, object RequestedDataTypes, object AccessPaths)
		{
			ServerHandles = OneBased(typeof(int), NumItems);
			Errors = OneBased(typeof(int), NumItems);
			lock (entries)
			{
				for (int i = 0; i < NumItems; i++)
				{
					Tag tag;
					if (tags.TryGetValue((string)ItemIDs.GetValue(ItemIDs.GetLowerBound(0) + i), out tag))
					{
						entries.Add(new Entry { Tag = tag, ClientHandle = (int)ClientHandles.GetValue(ClientHandles.GetLowerBound(0) + i) });
						ServerHandles.SetValue(entries.Count, i + 1);
						Errors.SetValue(0, i + 1);
					}
					else
						Errors.SetValue((int)OPCErrors.OPCUnknownItemID, i + 1);
				}
			}
		}

		/// <summary>
		/// This stub writes each value at once, raises no AsyncWriteComplete event and returns the
		/// TransactionID as the CancelID. In OPC Automation the server completes the write later
		/// through AsyncWriteComplete and assigns the CancelID itself.
		/// </summary>
		public void AsyncWrite(int NumItems, ref Array ServerHandles, ref Array Values, out Array Errors, int TransactionID, out int CancelID)
		{
			Errors = OneBased(typeof(int), NumItems);
			for (int i = 0; i < NumItems; i++)
			{
				int serverHandle = (int)ServerHandles.GetValue(ServerHandles.GetLowerBound(0) + i);
				int error = 0;
				if (serverHandle < 1 || serverHandle > entries.Count)
					error = (int)OPCErrors.OPCInvalidHandle;
				else
				{
					try
					{
						entries[serverHandle - 1].Tag.Write(Values.GetValue(Values.GetLowerBound(0) + i));
					}
					catch (Exception)
					{
						error = (int)OPCErrors.OPCBadType;
					}
				}
				Errors.SetValue(error, i + 1);
			}
			CancelID = TransactionID;
		}

		void Tick(object state)
		{
			lock (timer)
			{
				List<object[]> changed = new List<object[]>();
				lock (entries)
				{
					if (!active || !subscribed)
						return;
					foreach (Entry entry in entries)
						lock (entry.Tag)
							if (entry.Tag.Version != entry.Reported)
							{
								entry.Reported = entry.Tag.Version;
								changed.Add(new object[] { entry.ClientHandle, entry.Tag.Value, entry.Tag.Quality, entry.Tag.TimeStamp });
							}
				}
				if (changed.Count == 0)
					return;
				Array[] arrays = { OneBased(typeof(int), changed.Count), OneBased(typeof(object), changed.Count), OneBased(typeof(int), changed.Count), OneBased(typeof(DateTime), changed.Count) };
				for (int i = 0; i < changed.Count; i++)
					for (int a = 0; a < 4; a++)
						arrays[a].SetValue(changed[i][a], i + 1);
				parent.Raise(handle, changed.Count, arrays[0], arrays[1], arrays[2], arrays[3]);
			}
		}

		internal void Dispose()
		{
			timer.Dispose();
		}

		/// <summary>OPC Automation arrays start at 1.</summary>
		static Array OneBased(Type type, int length)
		{
			return Array.CreateInstance(type, new int[] { length }, new int[] { 1 });
		}

		public void SyncRead(short Source, int NumItems, ref Array ServerHandles, out Array Values, out Array Errors, out object Qualities, out object TimeStamps) { throw new NotImplementedException(); }
		public void SyncWrite(int NumItems, ref Array ServerHandles, ref Array Values, out Array Errors) { throw new NotImplementedException(); }
		public void AsyncRead(int NumItems, ref Array ServerHandles, out Array Errors, int TransactionID, out int CancelID) { throw new NotImplementedException(); }
		public void AsyncRefresh(short Source, int TransactionID, out int CancelID) { throw new NotImplementedException(); }
		public void AsyncCancel(int CancelID) { throw new NotImplementedException(); }
	}
}
