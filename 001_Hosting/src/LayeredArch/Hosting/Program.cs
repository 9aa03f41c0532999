/*
 * Hosts the Calculator service in a console process with WCF: one unsecured WSHttp endpoint on
 * port 8022 for the ServiceInterface contract, HTTP GET metadata on port 8023 and a session limit,
 * then keeps it open until console input.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Service;

namespace Hosting
{
    class Program
    {
        static void Main(string[] args)
        {
            using (ServiceHost host = new ServiceHost(typeof(Service.Calculator)))
            {
                EndpointAddress endpointAddress = new EndpointAddress("http://localhost:8022/calculator");
                // The contract comes from ServiceInterface while the implementation is
                // Service.Calculator.
                ServiceEndpoint httpEndpoint = new ServiceEndpoint(ContractDescription.GetContract(typeof(ServiceInterface.ServiceInterface)), new WSHttpBinding(SecurityMode.None),endpointAddress); 

               host.Description.Endpoints.Add(httpEndpoint);
               // If a metadata behavior already exists, neither the metadata nor the throttling
               // behavior is added here.
               if (host.Description.Behaviors.Find<ServiceMetadataBehavior>() == null)
               {
                   ServiceMetadataBehavior smb = new ServiceMetadataBehavior();
                   smb.HttpGetUrl = new Uri("http://localhost:8023/calculator/metadata");
                   smb.HttpGetEnabled = true;

                   ServiceThrottlingBehavior myThrottlingBehavior = new ServiceThrottlingBehavior();
                   myThrottlingBehavior.MaxConcurrentSessions = 20;

                   // 让客户端获取我们服务器上的WSDL...
                   host.Description.Behaviors.Add(smb);
                   host.Description.Behaviors.Add(myThrottlingBehavior);
               }
               // Subscribed before Open so the message prints once the host is open.
               host.Opened += (s, e) => { Console.WriteLine("服务已经开启，按回车键退出服务"); };
               host.Open();
               // Leaving the using block after input disposes the host and stops the service.
               Console.Read();
            }
        }

    }
}
