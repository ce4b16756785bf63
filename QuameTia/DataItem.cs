/*
 * Mutable record for one data item: a position index, client and server handles, an item ID, an
 * activation flag, and value, quality, data type and timestamp all held as strings.
 */
using System;

namespace QuameTia
{ 
    class DataItem
    {
        public System.Int32 Index;
        public System.Int32 ClientHandle;
        public System.Int32 ServerHandle;
        public string ItemID;
        public Boolean Activated;
        public string DataType;
        public string Value;
        public string Quality;
        public string TimeStamp;
        /// <summary>
        /// The constructor never sets this flag, so each new instance starts false.
        /// </summary>
        public Boolean changed;

        /// <summary>
        /// Arguments are copied one-to-one into the fields; note the two handles come last, client
        /// before server.
        /// </summary>
        public DataItem(System.Int32 idx, bool activated, string itemid, string value, string quality, string datatype, string timestamp, System.Int32 cli, System.Int32 srv)
        {
            this.Index = idx;
            this.Activated = activated;
            this.ItemID = itemid;
            this.Value = value;
            this.Quality = quality;
            this.DataType = datatype;
            this.TimeStamp = timestamp;
            this.ClientHandle = cli;
            this.ServerHandle = srv;
        }
    }
}
