/*
 * Declares the JSON shapes the service exchanges. JsonResponse carries both incoming commands and
 * outgoing replies, JsonData holds the cloud address and login values read from the activation
 * file, and IniPara is the empty entry type used for the parameter file.
 */
using Newtonsoft.Json;

namespace BrirorenVComService
{
    /// <summary>
    /// OptOut serializes every public member. The nullable fields let a serializer that ignores
    /// default values leave out whatever was never set.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    class JsonResponse
    {
        public string cmd { get; set; }
        public string port { get; set; }
        public bool? err { get; set; }
        public string data { get; set; }
        public string parity { get; set; }
        public int? stopbits { get; set; }
        public int? databits { get; set; }
        public int? baud { get; set; }

        /// <summary>
        /// Only the four common fields are set here; the line settings stay null unless a parsed
        /// request supplies them.
        /// </summary>
        public JsonResponse(string cmd, string port, bool? err, string data)
        {
            this.cmd = cmd;
            this.port = port;
            this.err = err;
            this.data = data;
        }
    }

    class JsonData
    {
        public string CloudIP;
        public int CloudControlPort;
        public string PcID;
        public string PcKey;
    }

    class IniPara
    {
    }
}
