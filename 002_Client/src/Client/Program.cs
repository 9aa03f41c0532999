/*
 * Calls the Add operation of a WCF calculator service at localhost:8022 ten times over an
 * unsecured WSHttpBinding, printing each result or error message, then waits for input.
 */
using ServiceInterface;
using System;
using System.ServiceModel;

namespace Client
{
    class Program
    {
        static void Main(string[] args)
        {
            // 创建到服务端的通道连接
            var channelFactory = new ChannelFactory<ServiceInterface.ServiceInterface>(new WSHttpBinding(SecurityMode.None), new EndpointAddress("http://localhost:8022/calculator"));
           
            for (var i = 0; i < 10; i++)
            {
                // Any exception is caught here, so one failed call prints its message and the loop
                // goes on.
                try
                {
                    // 创建通道
                    
                    var channel = channelFactory.CreateChannel();

                    // The 1 and 2 in the output text are separate literals from the Add arguments.
                    Console.WriteLine("{0}+{1}={2} 这是第{3}次运算", 1, 2, channel.Add(1.0, 2.0), i+1);
                }

                catch (System.Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }
            }
            Console.WriteLine("WCF服务调用完成，按回车键退出");
            Console.Read();
        }
    }
}
