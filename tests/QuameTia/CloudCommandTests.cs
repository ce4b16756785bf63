/*
 * Drives QuameTia's JSON commands through the Cloud harness. Each test opens a Cloud, which is
 * signed in unless login is false. The test sends command objects and uses Next to wait for the
 * message with a given cmd, optionally filtered by a predicate. Command pairs a send with its
 * reply. Replies carry err and data fields, and pushed receive messages carry one Value object per
 * item. The tests share the server's item values, so a test that changes one writes it back.
 */
using System;
using OPCAutomation;
using Xunit;

namespace QuameTiaTests;

/// <summary>QuameTia's cloud commands against the OPC server stand-in (stubs/OPCServer/OPCServers.json).</summary>
public class CloudCommandTests
{
    [Fact]
    public void Login_error_closes_the_link_and_login_ok_signs_in()
    {
        using (var cloud = new Cloud(login: false))
        {
            // A login reply flagged err ends the link, so the reader reports no more data and the
            // static isSign flag stays false.
            cloud.Send("{\"cmd\":\"login\",\"err\":true,\"data\":\"bad key\"}");
            Assert.False(cloud.Reader.Read());
            Assert.False((bool)Cloud.Get("isSign"));
        }
        using (var cloud = new Cloud())
            Assert.True((bool)Cloud.Get("isSign"));
    }

    [Fact]
    public void Open_reports_ok_then_the_items_and_a_second_open_is_already_open()
    {
        using (var cloud = new Cloud())
        {
            cloud.Send("{\"cmd\":\"open\",\"port\":\"Sim.OPCServer.2\",\"data\":\"200\"}");
            // The item list arrives as its own message, with the port and the server's items
            // joined by commas. The open reply's data then echoes the update rate, 200 here.
            var items = cloud.Next("itemList");
            Assert.Equal("Sim.OPCServer.2", (string)items["port"]);
            Assert.Equal("Tank.Level,Tank.Valve", (string)items["data"]);
            var open = cloud.Next("open");
            Assert.False((bool)open["err"]);
            Assert.Equal("Open Sim.OPCServer.2 ok.UpdateRate:200", (string)open["data"]);

            // A second open of an opened port answers with different text ending in CRLF, matched
            // exactly.
            Assert.Equal("Open Sim.OPCServer.2 Ok. Already Open\r\n", (string)cloud.Command("open", "Sim.OPCServer.2", "200")["data"]);
        }
    }

    [Fact]
    public void Open_of_an_unknown_ProgID_is_an_error()
    {
        using (var cloud = new Cloud())
        {
            // An unknown ProgID gives err true and no update rate in the text.
            var open = cloud.Command("open", "No.Such.Server", null);
            Assert.True((bool)open["err"]);
            Assert.Equal("Open No.Such.Server error.", (string)open["data"]);
        }
    }

    [Fact]
    public void Subscription_pushes_the_subscribed_items_on_a_value_change()
    {
        using (var cloud = new Cloud())
        {
            cloud.Command("open", "Sim.OPCServer.1", "100");
            // Line1.Running is left out of the subscription so the later null check can show that
            // only subscribed items are pushed.
            var reply = cloud.Command("subscription", "Sim.OPCServer.1", "Line1.Speed,Line1.Product");
            Assert.False((bool)reply["err"]);

            // another OPC client of the same server changes an item
            OPCServer other = new OPCServerClass();
            other.Connect("Sim.OPCServer.1", null);
            OPCGroup group = other.OPCGroups.Add("other");
            // These Array variables are the ref and out parameters that AddItems and AsyncWrite
            // take. Ids, handles and values line up by position, one item here.
            Array ids = new[] { "Line1.Speed" }, clientHandles = new[] { 1 }, serverHandles, errors, values = new object[] { "777" };
            group.OPCItems.AddItems(1, ref ids, ref clientHandles, out serverHandles, out errors);
            group.AsyncWrite(1, ref serverHandles, ref values, out errors, 1, out int cancelID);
            other.Disconnect();

            // The predicate skips earlier pushes until Line1.Speed reads 777, and ?. keeps a push
            // without that item from throwing.
            var data = cloud.Next("receive", m => (string)m["data"]["Line1.Speed"]?["Value"] == "777")["data"];
            // Parent goes from the data value to its property, and Parent again reaches the
            // message that holds port.
            Assert.Equal("Sim.OPCServer.1", (string)data.Parent.Parent["port"]);
            Assert.Equal("A-100", (string)data["Line1.Product"]["Value"]);
            Assert.Null(data["Line1.Running"]);
        }
    }

    [Fact]
    public void Send_writes_the_values_and_the_change_is_pushed()
    {
        using (var cloud = new Cloud())
        {
            cloud.Command("open", "Sim.OPCServer.2", "100");
            cloud.Command("subscription", "Sim.OPCServer.2", "Tank.Level,Tank.Valve");
            // The datas object maps item names to string values. The boolean written here comes
            // back as the text True.
            cloud.Send("{\"cmd\":\"send\",\"port\":\"Sim.OPCServer.2\",\"datas\":{\"Tank.Level\":\"61.25\",\"Tank.Valve\":\"true\"}}");
            Assert.False((bool)cloud.Next("send")["err"]);

            var data = cloud.Next("receive", m => (string)m["data"]["Tank.Level"]["Value"] == "61.25")["data"];
            Assert.Equal("True", (string)data["Tank.Valve"]["Value"]);
        }
    }

    [Fact]
    public void A_value_with_quotes_is_pushed_as_valid_json()
    {
        using (var cloud = new Cloud())
        {
            cloud.Command("open", "Sim.OPCServer.1", "100");
            cloud.Command("subscription", "Sim.OPCServer.1", "Line1.Product");
            try
            {
                // The escaped quotes must survive the round trip, because the predicate only
                // matches a push that parsed with the quotes intact.
                cloud.Send("{\"cmd\":\"send\",\"port\":\"Sim.OPCServer.1\",\"datas\":{\"Line1.Product\":\"say \\\"hi\\\"\"}}");
                Assert.False((bool)cloud.Next("send")["err"]);
                cloud.Next("receive", m => (string)m["data"]["Line1.Product"]["Value"] == "say \"hi\"");
            }
            finally
            {
                // Restores A-100, which the subscription test expects, and the pause gives the
                // write time to land before the harness is disposed.
                cloud.Send("{\"cmd\":\"send\",\"port\":\"Sim.OPCServer.1\",\"datas\":{\"Line1.Product\":\"A-100\"}}");
                System.Threading.Thread.Sleep(500);
            }
        }
    }

    [Fact]
    public void Close_reports_ok_then_already_close()
    {
        using (var cloud = new Cloud())
        {
            cloud.Command("open", "Sim.OPCServer.1", null);
            var close = cloud.Command("close", "Sim.OPCServer.1", null);
            Assert.False((bool)close["err"]);
            Assert.Equal("close Sim.OPCServer.1 ok.", (string)close["data"]);
            // A second close answers with its own Already close text ending in CRLF.
            Assert.Equal("close Sim.OPCServer.1 Ok. Already close\r\n", (string)cloud.Command("close", "Sim.OPCServer.1", null)["data"]);
        }
    }

    [Fact]
    public void List_reports_the_local_servers()
    {
        using (var cloud = new Cloud())
        {
            // Invokes the program's static GetLocalServer by reflection with two null arguments.
            // Its list message names the servers in order, comma separated.
            Cloud.Program.GetMethod("GetLocalServer").Invoke(null, new object[] { null, null });
            Assert.Equal("Sim.OPCServer.1,Sim.OPCServer.2", (string)cloud.Next("list")["data"]);
        }
    }
}
