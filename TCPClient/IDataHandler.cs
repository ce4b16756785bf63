/*
 * Callback contract through which TCPClient hands over each received chunk.
 */
namespace TCPClient
{
    //数据接收处理程序
    public interface IDataHandler
    {
        void ReceivedDataHandler(BufferData buffer);  
    }
}
