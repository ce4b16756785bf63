/*
 * Plain data classes for JSON: a command reply with port settings, a name/value pair, stored
 * connection settings that FileHelper reads, and a record of two untyped lists.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuameTia
{
    /// <summary>
    /// OptOut makes Json.NET serialize every public member unless it is explicitly marked to be
    /// ignored.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    class JsonResponse
    {
        public string cmd { get; set; }
        public string port { get; set; }
        public bool? err { get; set; }
        public string data { get; set; }
        public Dictionary<string, string> datas { get; set; }
        public string parity { get; set; }
        public int? stopbits { get; set; }
        public int? databits { get; set; }
        public int? baud { get; set; }

        /// <summary>
        /// Only these four values are set; datas and the port settings stay null until assigned.
        /// </summary>
        public JsonResponse(string cmd, string port, bool? err, string data)
        {
            this.cmd = cmd;
            this.port = port;
            this.err = err;
            this.data = data;
        }
    }
    
    class Item
    {
        public string itemName { get; set; }
        public string itemValue { get; set; }
    }

    class JsonData
    {
        public string CloudIP;
        public int CloudActivatePort;
        public int CloudControlPort;
        public int CloudTransmitPort;
        public string Username;
        public string PcID;
        public string PcKey;

        /// <summary>
        /// With no parameterless constructor, Json.NET must create instances through this
        /// constructor when deserializing.
        /// </summary>
        public JsonData(string cip, int actport, int ccport, int ctport, string userna, string id, string key)
        {
            this.CloudIP = cip;
            this.CloudActivatePort = actport;
            this.CloudControlPort = ccport;
            this.CloudTransmitPort = ctport;
            this.Username = userna;
            this.PcID = id;
            this.PcKey = key;
        }
    }
    public class DataJsonRemoteServer
    {
        public string GUID { get; set; }
        public string OpcServerName { get; set; }
        /// <summary>
        /// N and V are untyped lists, so their element types are fixed only by whoever fills them.
        /// </summary>
        public System.Collections.IList N { get; set; }
        public System.Collections.IList V { get; set; }
    }
}
