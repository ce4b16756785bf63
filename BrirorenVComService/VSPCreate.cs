using VSPortLib;

namespace BrirorenVComService
{
    partial class Program
    {
        public static JsonResponse VSPCreate(JsonResponse dr)
        {
            string port = dr.port;
            JsonResponse rs;
            vspCreateEvent.WaitOne();
            try
            {
                if (vsps.ContainsKey(port))
                {
                    rs = new JsonResponse("create", port, true, "Create " + port + " Error. Already exists");
                }
                else
                {
                    VSPortAx vp = new VSPortAx();
                    if (vp.CreatePort(port))
                    {
                        vp.OnRxChar += new VSPortAxOnRxCharEventHandler(onRxChar);
                        vsps.Add(port, vp);
                        PortNamelist.Add(port);
                        ComCS[port] = true;
                        virtualPortList.Add(new VirtualPort(port, vp));
                        rs = new JsonResponse("create", port, false, "Create " + port + " OK.");
                    }
                    else
                    {
                        rs = new JsonResponse("create", port, true, "Create " + port + " Error.");
                    }
                }
            }
            finally
            {
                vspCreateEvent.Set();
            }
            return rs;
        }
    }
}
