using System;
using System.Collections.Generic;
using OPCAutomation;

namespace QuameTia
{
    /// <summary>
    /// 一个本地OPC服务器的连接：浏览全部项并加入一个组（按更新速率），
    /// 由组的数据变化保持每个DataItem为最新值，写入走组的异步写。
    /// </summary>
    class OPCHelper
    {
        public delegate void AlarmEventHandler(object sender, object data, EventArgs e);
        public event AlarmEventHandler dataChangeCallback;      //数据变化，sender为ProgID
        public event AlarmEventHandler addItemsCallback;        //项列表，sender为ProgID

        public bool isStart = false;                            //组是否已激活

        private string host;
        private string progId;
        private int updateRate;
        private bool connected = false;
        private OPCServer server;
        private OPCGroup group;
        private int transactionID = 0;
        private Dictionary<int, DataItem> items = new Dictionary<int, DataItem>();     //键为ServerHandle

        public bool Connected
        {
            get { return connected; }
        }

        public OPCHelper(string host, string progId, int updateRate)
        {
            this.host = host;
            this.progId = progId;
            this.updateRate = updateRate;
        }

        /// <summary>
        /// 连接服务器，浏览并添加全部项，然后启动
        /// </summary>
        public void Connect()
        {
            server = new OPCServerClass();
            server.Connect(progId, host);
            connected = true;

            OPCBrowser browser = server.CreateBrowser();
            browser.ShowLeafs(true);
            List<string> ids = new List<string>();
            foreach (object leaf in browser)
                ids.Add(leaf.ToString());

            server.OPCGroups.GlobalDataChange += new DIOPCGroupsEvent_GlobalDataChangeEventHandler(GlobalDataChange);
            group = server.OPCGroups.Add(progId);
            group.IsActive = false;
            group.UpdateRate = updateRate;
            group.IsSubscribed = true;

            Array itemIds = OneBased(typeof(string), ids.Count);
            Array clientHandles = OneBased(typeof(int), ids.Count);
            for (int i = 1; i <= ids.Count; i++)
            {
                itemIds.SetValue(ids[i - 1], i);
                clientHandles.SetValue(i, i);
            }
            Array serverHandles, errors;
            group.OPCItems.AddItems(ids.Count, ref itemIds, ref clientHandles, out serverHandles, out errors);
            for (int i = 1; i <= ids.Count; i++)
            {
                if ((int)errors.GetValue(i) == 0)
                {
                    int srv = (int)serverHandles.GetValue(i);
                    items[srv] = new DataItem(i, false, ids[i - 1], "", "", "", "", i, srv);
                }
            }
            Start();
        }

        /// <summary>
        /// 上报项列表并激活组
        /// </summary>
        public void Start()
        {
            AlarmEventHandler handler = addItemsCallback;
            if (handler != null)
                handler(progId, items, EventArgs.Empty);
            group.IsActive = true;
            isStart = true;
        }

        public void Stop()
        {
            group.IsActive = false;
            isStart = false;
        }

        public void Dispose()
        {
            isStart = false;
            if (!connected)
                return;
            if (group != null)
            {
                server.OPCGroups.GlobalDataChange -= new DIOPCGroupsEvent_GlobalDataChangeEventHandler(GlobalDataChange);
                server.OPCGroups.RemoveAll();
                group = null;
            }
            server.Disconnect();
            connected = false;
        }

        /// <summary>
        /// 异步写：项ID→值，未知的项忽略
        /// </summary>
        public void AsyncWrite(Dictionary<string, string> datas)
        {
            List<int> handles = new List<int>();
            List<string> values = new List<string>();
            foreach (KeyValuePair<string, string> data in datas)
            {
                foreach (DataItem item in items.Values)
                {
                    if (item.ItemID == data.Key)
                    {
                        handles.Add(item.ServerHandle);
                        values.Add(data.Value);
                    }
                }
            }
            if (handles.Count == 0)
                return;

            Array serverHandles = OneBased(typeof(int), handles.Count);
            Array itemValues = OneBased(typeof(object), handles.Count);
            for (int i = 1; i <= handles.Count; i++)
            {
                serverHandles.SetValue(handles[i - 1], i);
                itemValues.SetValue(values[i - 1], i);
            }
            Array errors;
            int cancelID;
            group.AsyncWrite(handles.Count, ref serverHandles, ref itemValues, out errors, ++transactionID, out cancelID);
        }

        /// <summary>
        /// 订阅：只激活所给的项，返回已激活的项ID（逗号分隔），没有则为null
        /// </summary>
        public string SetItemActivate(string[] itemIds)
        {
            List<string> activated = new List<string>();
            foreach (string id in itemIds)
            {
                foreach (DataItem item in items.Values)
                {
                    if (item.ItemID == id && !activated.Contains(id))
                        activated.Add(id);
                }
            }
            foreach (DataItem item in items.Values)
                item.Activated = activated.Contains(item.ItemID);
            return activated.Count == 0 ? null : String.Join(",", activated.ToArray());
        }

        private void GlobalDataChange(int TransactionID, int GroupHandle, int NumItems, ref Array ClientHandles, ref Array ItemValues, ref Array Qualities, ref Array TimeStamps)
        {
            foreach (DataItem item in items.Values)
                item.changed = false;
            for (int i = 1; i <= NumItems; i++)
            {
                int clientHandle = (int)ClientHandles.GetValue(i);
                foreach (DataItem item in items.Values)
                {
                    if (item.ClientHandle == clientHandle)
                    {
                        item.Value = Convert.ToString(ItemValues.GetValue(i));
                        item.Quality = Convert.ToString(Qualities.GetValue(i));
                        item.TimeStamp = Convert.ToString(TimeStamps.GetValue(i));
                        item.changed = true;
                    }
                }
            }
            AlarmEventHandler handler = dataChangeCallback;
            if (handler != null)
                handler(progId, items, EventArgs.Empty);
        }

        /// <summary>
        /// OPC自动化接口的数组从1开始
        /// </summary>
        private static Array OneBased(Type type, int length)
        {
            return Array.CreateInstance(type, new int[] { length }, new int[] { 1 });
        }
    }
}
